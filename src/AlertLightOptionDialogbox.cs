namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Opened by an alert light cell (AlertLightOptionItem.dialogbox). It offers the colour and
    /// pattern lists of the item in the alert tone dialog's layout and writes the choice into the
    /// item on OK; Cancel leaves the item as it is.
    /// </summary>
    public class AlertLightOptionDialogbox : AlertOptionDialogbox
    {
        public AlertLightOptionDialogbox(AlertLightOptionItem item)
            : base("Alert Light", item.AlertColor, "Alert Color", item.AlertPattern, "Alert Pattern")
        {
        }
    }
}
