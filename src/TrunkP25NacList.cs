/*
 * Hands callers the class's stored parameter table array.
 */
namespace HomePatrol_Sentinel
{
	internal static partial class TrunkP25NacList
	{
		public static ParameterTable[] GetParameterTable() {
			// Returns the stored array itself, not a copy.
			return table;
		}
	}
}
