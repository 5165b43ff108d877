/*
 * Names two display styles for contact items; Regular is the zero default.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

using jabber;
using jabber.client;
using jabber.protocol.iq;
using jabber.protocol.client;

namespace NorveNex.GuiControls
{
	public enum ContactItemStyle
	{
		Regular,
		Compact
	}
}
