/*
 * Holds the single replay duration setting under "RecordingOption", the only entry in FileItems.
 */
namespace HomePatrol_Sentinel
{
    public class pf_RecordingOption : SntlDB_Node
    {
        public RecordingReplayDurationItem ReplayDuration;

        public pf_RecordingOption(SntlDB_Node parent)
            : base(parent)
        {
            this.ReplayDuration = new RecordingReplayDurationItem(this);

            this.CommandTag = "RecordingOption";
            this.FileItems = new ItemClass[]  {
                this.ReplayDuration,
            };
        }
    }
}
