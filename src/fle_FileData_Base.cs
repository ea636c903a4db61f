namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Base of the file data an editor page works on; the EDACS band plan page keeps the file it
    /// belongs to.
    /// </summary>
    public class fle_FileData_Base
    {
        public fle_FileData_Base()
        {
        }
    }
}
