namespace HomePatrol_Sentinel
{
    //This is a class for digital subcodes
    internal static partial class DigitalSubCodeList
    {
        public static ParameterTable[] GetParameterTable()
        {
            // Returns the shared array itself, so caller edits affect everyone.
            return table;
        }
    }
}
