/*
 * Extends DataCom with a nested Options class that declares no members.
 */
namespace DorraNo
{
	internal class ClientComs : DataCom
	{
		#region ClientComs Options ***********************************************************************************
		internal class Options
		{}
		#endregion

	}
}
