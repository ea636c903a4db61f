/*
 * Hands callers the class's parameter table array through one static accessor.
 */
namespace HomePatrol_Sentinel
{
    static partial class P25NacList
    {
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }
}
