/*
 * Holds an identifier as a kind and a number, written as "kind=number". FromHpdb parses that form,
 * ToString always writes it, and ToHpdbString writes nothing when the number is negative. A kind
 * that MatchIdTtype returns as MaxId is ignored, leaving the item unchanged, and a number that
 * does not parse is stored as 0.
 */
using System;

namespace HomePatrol_Sentinel
{
    public class IdItem : ListItem 
	{
		protected ID_TYPE id_type;
        public IdItem()
			: this( null )
        {
        }
        public IdItem( SntlDB_Node owner )
			: base( owner )
        {
        }

		public override string ToString()
		{
			return hpdblib.GetIdString( id_type ) + "=" + value.ToString();
		}

		public override string ToHpdbString()
		{
			string Str = "";

			if (value >= 0)
			{
				Str += hpdblib.GetIdString(id_type) + "=" + value.ToString();
			}
			return Str;
		}

		public override void FromHpdb( string sz )
		{
			string[] words = sz.Split('=');
			if (words.Length >= 2)
			{
				ID_TYPE type = hpdblib.MatchIdTtype(words[0]);
				if (type != ID_TYPE.MaxId)
				{
					id_type = type;
					int.TryParse(words[1], out value);
				}
			}
		}

		public int Value
		{
			get{ return value; }
		}
		
		public ID_TYPE IdType
		{
			set { this.id_type = value; }
			get{ return id_type; }
		}
    }
}
