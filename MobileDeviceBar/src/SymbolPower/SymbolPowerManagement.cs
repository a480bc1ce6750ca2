/*
 * Declares an event-style callback that receives the sender and a PowerManagement.PowerInfo value.
 */
using System.Windows.Forms;
using Symbol.Fusion;

namespace SymbolPower
{
	public delegate void PowerManagementEventHandler(
		object sender,
		PowerManagement.PowerInfo powerInfo);
}
