/*
 * Declares the callback signature for a sent fax and the contract for sending one.
 */
namespace Wayfarer.RemotingEvent.ICommon
{
	public delegate void FaxEventHandler(string fax);

	public interface IFaxBusiness
	{
		void SendFax(string fax);
	}
}
