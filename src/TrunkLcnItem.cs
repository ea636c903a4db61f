/*
 * Defines the LCN number item, whose upper limit depends on the owner's system type. The limit is
 * recalculated before each validation and each GUI write, so a change of system type applies at
 * the next check.
 */
namespace HomePatrol_Sentinel
{
		public class TrunkLcnItem : NumericalItem
		{
			public TrunkLcnItem( SntlDB_Node owner )
				:base(owner)
			{
				this.TitleName = "LCN";
                this.Default = 0;
                this.value = this.Default;
                this.MaxValue = 4094;
				this.MinValue = 0;
			}

			public override bool IsValidated(string sz)
			{
				change_range();
				return base.IsValidated(sz);
			}

			public override bool FromGui(string sz)
			{
				change_range();
				return base.FromGui(sz);
			}

			private void change_range()
			{
				// Ltr allows up to 20, MotoTrbo up to 4094, NxdnTrunk up to 1023, and any other
				// type up to 30. The constructor's 4094 applies only until the first check.
				SystemTypes v = this.owner.SystemTypes;
				if( v == SystemTypes.Ltr )
				{
					this.MaxValue = 20;
				}
				else if( v == SystemTypes.MotoTrbo )
				{
					this.MaxValue = 4094;
				}
				else if( v == SystemTypes.NxdnTrunk )
				{
					this.MaxValue = 1023;
				}
				else
				{
					this.MaxValue = 30;
				}
            }
		}
}
