using System;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// Digital Code 穿 Frequency 焙褒а
	/// </summary>
	public class ToneoutTone : FrequencyItem
	{
		/// <summary>
		/// 課蝶お塭檜橫
		/// </summary>
		public ToneoutTone( SntlDB_Node owner, string Title )
			: base( owner , true ) {
			this.Title = Title;
		}

		/// <summary>
		/// ╛溯萼 都暮煎
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			// Frequency is held in tenths of a unit. For example, 2500 is shown as "250.0".
			uint uiInt = Frequency / 10;
			uint uiDec = Frequency % 10;
			string szDisplay = String.Format( "{0:D}.{1:D1}", uiInt, uiDec );

			return szDisplay;
		}

		/// <summary>
		/// Hpdb 躥商 е
		/// </summary>
		/// <returns></returns>
		public override string ToHpdbString() {
			// The stored form is the raw tenths value with no decimal point, for example "2500".
			return Frequency.ToString();
		}


		/// <summary>
		/// 藹敘 擠檜攪和
		/// </summary> 
		/// <param name="sz"></param>
		public override void FromHpdb( string sz ) {
			// An empty input reads as 0, and so does a value that is not a number.
			if( string.IsNullOrEmpty( sz ) ) { sz = "0"; }

			uint uiValue;
			if ( uint.TryParse( sz, out uiValue ) ) {
				Frequency = uiValue;
			}
			else {
				Frequency = 0;
			}
		}

		/// <summary>
		/// ╛溯萼擊 HPDB Format戲煎 滲抹ж罹 頂辦騁棻.
		/// </summary>
		/// <param name="sz"></param>
		/// <returns></returns>
		protected override uint Parse( string sz ) {
			uint Freq = 0;
			if ( string.IsNullOrEmpty( sz ) ) { sz = "0"; }

			uint uiValue;
			if ( uint.TryParse( sz, out uiValue ) ) {
				Freq = uiValue;
			}
			return Freq;
		}


		/// <summary>
		/// GUI煎睡攪曖 描溘擊 觼撩煎 滲褻
		/// </summary>
		/// <param name="sz"></param>
		/// <returns>撩奢 罹採 </returns>
		public override bool FromGui( string sz ) {
			decimal dec;
			if ( decimal.TryParse( sz, out dec ) ) {
				// Only 0, or a value from 250.0 to 3500.0, is accepted. IsValidated uses the same
				// range.
				if ( dec == 0 || ( 250.0m <= dec && dec <= 3500.0m ) ) {
					// The value is rounded to the nearest tenth. For example, 250.06 becomes
					// (250.11 × 10) = 2501, since the cast truncates.
					uint uiStep = (uint)((dec + 0.05m) * 10);
					if ( Frequency != uiStep ) {
						Frequency = uiStep;
						// Modified is set only on a real change, so entering the same value again
						// does not mark the owner dirty.
						owner.Modified = true;
                    }
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// GUI 曖 蝶蠡Wilth
		/// </summary>
		/// <returns></returns>
		public override int GetWidth() {
			return 11;
		}

		/// <summary>
		/// GUI 殮溘和掖蒂 醴擊奩 и棻. 0 高 250.0 睡攪
		/// </summary>
		/// <param name="data">GUI colstateValue+text</param>
		/// <returns></returns>
		public override bool IsValidated(string data) {
			bool fIsValid = false;
			decimal dec;
			if ( decimal.TryParse( data, out dec ) ) {
				if ( dec == 0 || ( 250.0m <= dec && dec <= 3500.0m ) ) {
					fIsValid = true;
                }
			}
			if ( ! fIsValid ) {
				SentinelMessage.Show( SntlMsgId.InvalidFrequency );
			}
			return fIsValid;
		}


		/// <summary>
		/// 綠掛 瓊衝嬴
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public override int Compare( ItemClass item ) {
			FrequencyItem FrqItem = item as FrequencyItem;
			if ( FrqItem == null ) { return 1; }

			// し 撲薑瞳戲贗お牖憮 掖

			bool TopIsActive = IsActive();
			bool BottomIsActive = FrqItem.IsActive();
			if ( TopIsActive == false && BottomIsActive == false ) {
				return 0;
			}
			else if ( TopIsActive == false ) {
				return -1;
			}
			else if ( BottomIsActive == false ) {
				return 1;
			}


			if( this.Value > FrqItem.Value ) { return 1; }
			if( this.Value < FrqItem.Value ) { return -1; }
			return 0;
		}

	}

}
