namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Grid class for Mix (use in tabBandPlan and tabBandPlanMotTrunk)
    /// </summary>
    public abstract class GuiGridPanelBase : System.Windows.Forms.Panel
    {
        #region abstract method

        /// <summary>
        /// テーブルのコントロールを表示します。
        /// </summary>
        public abstract void SetToControl();

        /// <summary>
        /// モデルにコントロールの情報を保存します。
        /// </summary>
        public abstract void GetFormControl();

        /// <summary>
        /// 編集モードを解除します。
        /// </summary>
        public abstract void EndEdit();

        #endregion

        #region Constructor

        /// <summary>
        /// GuiGridPanelBaseのコンストラクタ
        /// </summary>
        protected GuiGridPanelBase()
        {
        }

        #endregion

    }
}
