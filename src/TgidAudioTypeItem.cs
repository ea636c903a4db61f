namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Audio type of a talkgroup (all, analog or digital), with the codes of TgidAudioTypeList.
    /// </summary>
    public class TgidAudioTypeItem : ListItem
    {
        public TgidAudioTypeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Audio Type";
            DefaultIndex = 0;
            table = TgidAudioTypeList.GetParameterTable();
        }
    }
}
