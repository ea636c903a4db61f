/*
 * Pairs a value's database text with the text shown for it in the interface.
 */
namespace HomePatrol_Sentinel
{
    public class ParameterTable
    {
        public string szHpdb;
        public string szDisp;

        public ParameterTable(string szHpdb, string szDisp)
        {
            this.szHpdb = szHpdb;
            this.szDisp = szDisp;
        }
    }
}
