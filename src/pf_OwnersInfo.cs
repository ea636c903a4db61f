/*
 * Holds the owner message lines under "OwnerInfo". Four OwnersInfoItem entries, each created with
 * default text, are copied in order into FileItems.
 */
namespace HomePatrol_Sentinel
{
    public class pf_OwnersInfo : SntlDB_Node
    {
        public OwnersInfoItem[] OwnsersMessage;
        public ReserveItem Reserve;

        public pf_OwnersInfo(SntlDB_Node parent)
            : base(parent)
        {
            this.OwnsersMessage = new OwnersInfoItem[]   {
                new OwnersInfoItem(this, "Calvelin Bearcat"),
                new OwnersInfoItem(this, "UBCD3600XLT"),
                new OwnersInfoItem(this, "Digital Trunking"),
                new OwnersInfoItem(this, "Dynamic Scanning")
            };
            this.Reserve = new ReserveItem(this);

            this.CommandTag = "OwnerInfo";
            // FileItems is sized from the message array, so adding a message adds a slot.
            this.FileItems = new ItemClass[this.OwnsersMessage.Length];
            for (int index = 0; index < this.OwnsersMessage.Length; index++)
            {
                this.FileItems[index] = this.OwnsersMessage[index];
            }
        }
    }
}
