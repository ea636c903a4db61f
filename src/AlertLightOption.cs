/*
 * Models an alert light setting as a color part and a blink-pattern part, and converts it between
 * GUI text, tab-separated database text and a modal dialog. The option item owns one color item
 * and one pattern item built with the same owner, and it hands parsing, formatting and comparison
 * to them. The color and pattern lists are static arrays shared by every item of that kind. A
 * color of "Off" hides the pattern in the displayed text and in GUI parsing.
 */
using System;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class AlertLightOptionItem : ButtonCellItem
    {
        public AlertLightColorItem    AlertColor;
        public AlertLightPatternItem  AlertPattern;


        #region - interface -
        public AlertLightOptionItem( SntlDB_Node owner )
            : base( owner )
        {
            ItemType    = ItemType.Button;
            TitleName   = "Alert Light";
            DefaultIndex= 0;
            
            AlertColor  = new AlertLightColorItem( owner );
            AlertPattern= new AlertLightPatternItem( owner );
        }
        public override string ToString()
        {
            // The pattern is shown only when the color is not Off, so Red with Fast Blink gives
            // "Red / Fast Blink", while Off gives just "Off".
            string sz = AlertColor.ToString();
    
            if( sz != "Off" )
            {
                sz += " / " + AlertPattern.ToString();
            }
            return ( sz );
        }
        public override string ToGuiString()
        {
            return ( ToString() );
        }
        public override string ToHpdbString()
        {
            // The color comes first and then the pattern, joined by a tab, which is the order
            // FromHpdb reads back.
            string sz = AlertColor.ToHpdbString() + "\t"
                    + AlertPattern.ToHpdbString();
            return ( sz );
        }
        public override void FromHpdb( string sz )
        {
            var names = sz.Split( '\t' );

            // A line with fewer than two fields changes neither part, and any fields after the
            // second are ignored.
            if( names.Length >= 2 )
            {
                AlertColor.FromHpdb( names[ 0 ] );
                AlertPattern.FromHpdb( names[ 1 ] );
            }
        }
        public override bool FromGui( string sz )
        {
            if( String.IsNullOrEmpty( sz ) )
            {
                return ( true );
            }
            bool ret            = false;
            // Splits on both '=' and '/' and trims each piece, so "Red / Fast Blink" becomes Red
            // and Fast Blink.
            string[] split_data = sz.Split( new[] { '=', '/' } );

            for( int i=0;i<split_data.Length;++i)
            {
                split_data[ i ] = split_data[ i ].Trim();
            }
            // For Off only the color is set and the pattern keeps its old value, which ToString
            // does not show in this case.
            if ( split_data[ 0 ] == "Off" )
            {
                AlertColor.FromGui( split_data[ 0 ] );
                return ( true );
            }
            if( split_data.Length >= 1 )
            {
                // The result is the color's parse result, or the pattern's result when the color
                // parses and a second piece exists; with no second piece the pattern stays
                // unchanged.
                if( ( ret = AlertColor.FromGui( split_data[ 0 ] ) ) 
                &&  ( split_data.Length >= 2 ) )
                {
                    ret = AlertPattern.FromGui( split_data[ 1 ] );
                }
            }
            return ( ret );
        }
        public override int GetWidth()
        {
            return ( 15 );
        }
        public override bool IsValidated( string data )
        {
            if( string.IsNullOrEmpty( data ) )
            {
                return ( true );
            }

            // Always returns true, but it sets piece 1 as the color and, when there are four or
            // more pieces, piece 3 as the pattern; "a=Red/b=Fast Blink" gives a, Red, b, Fast
            // Blink. These pieces are not trimmed.
            string[] split_data = data.Split( new[] { '=', '/' } );
            int Cnt             = split_data.Length;

            if( Cnt >= 2 )
            {
                if( AlertColor.FromGui( split_data[ 1 ] ) )
                {
                    if( Cnt >= 4 )
                    {
                        AlertPattern.FromGui( split_data[ 3 ] );
                    }
                }
            }
            return ( true );
        }
        public override string dialogbox( string sz )
        {
            // On OK the item's current text is returned, otherwise null, which fle_GuiButton
            // treats as no change.
            AlertLightOptionDialogbox F = new AlertLightOptionDialogbox( this );

            if ( F.ShowDialog() == DialogResult.OK )
            {
                return ( ToString() );
            }
            return ( null );
        }
        #endregion

        #region - comparable -
        public override int Compare( ItemClass y )
        {
            // The `as` cast turns any other item type into null, so comparing against it returns
            // 1.
            return ( Compare( this, y as AlertLightOptionItem ) );
        }
        public static int Compare( AlertLightOptionItem x, AlertLightOptionItem y )
        {
            if( x == null && y == null )
            {
                return ( 0 );
            }
            if( x == null )
            {
                return ( -1 );
            }
            if( y == null )
            {
                return ( 1 );
            }

            // Nulls sort first, then items whose IsActive is false, then active items by color
            // and, on a tie, by pattern; two inactive items compare equal whatever their colors.
            bool x_bool = x.IsActive();
            bool y_bool = y.IsActive();

            if( x_bool == false && y_bool == false )
            {
                return ( 0 );
            }
            if( x_bool == false )
            {
                return ( -1 );
            }
            if( y_bool == false )
            {
                return ( 1 );
            }
            int cond = x.AlertColor.Compare( y.AlertColor );

        
            if( cond == 0 )
            {
                cond = x.AlertPattern.Compare( y.AlertPattern );
            }
            return ( cond );
        }
        #endregion
    }

    public class AlertLightColorItem : ListItem
    {
     

        public AlertLightColorItem( SntlDB_Node owner )
            : base( owner )
        {
            TitleName   = "Alert Color";
            DefaultIndex= 0;
            table       = AlertLightColorList.GetParameterTable();
        }
    }
    static class AlertLightColorList
    {
        public static ParameterTable[] GetParameterTable()
        {
            return ( table );
        }


        /// <summary>
        /// The same array instance, not a copy, is returned to every color item.
        /// </summary>
        static private ParameterTable[] table = new ParameterTable[] {
            new ParameterTable( "Off",      "Off" ),
            new ParameterTable( "Blue",     "Blue" ),
            new ParameterTable( "Red",      "Red"  ),
            new ParameterTable( "Magenta",  "Magenta"  ),
            new ParameterTable( "Green",    "Green"  ),
            new ParameterTable( "Cyan",     "Cyan"  ),
            new ParameterTable( "Yellow",   "Yellow" ),
            new ParameterTable( "White",    "White" ),
        };
    }
    public class AlertLightPatternItem : ListItem
    {
      
        public AlertLightPatternItem( SntlDB_Node owner )
            : base( owner )
        {
            TitleName   = "Alert Pattern";
            DefaultIndex= 0;
            table       = AlertLightPatternList.GetParameterTable();
        }
    }

    static class AlertLightPatternList
    {
        public static ParameterTable[] GetParameterTable()
        {
            return ( table );
        }
        static private ParameterTable[] table = new ParameterTable[] {
            new ParameterTable( "On",           "On" ),
            new ParameterTable( "Slow Blink",   "Slow Blink" ),
            new ParameterTable( "Fast Blink",   "Fast Blink" ),
        };
    }
}
