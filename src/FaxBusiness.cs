/*
 * Passes each fax string given to SendFax to every handler on one static event shared by all
 * instances, and unsubscribes any handler whose call throws a RemotingException.
 */
using System;
using Wayfarer.RemotingEvent.ICommon;

namespace Wayfarer.RemotingEvent.RemoteObj
{
	public class FaxBusiness : MarshalByRefObject, IFaxBusiness
	{
		private static FaxEventHandler m_FaxSendedEvent;
		public static event FaxEventHandler FaxSendedEvent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_FaxSendedEvent = (FaxEventHandler)Delegate.Combine(m_FaxSendedEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_FaxSendedEvent = (FaxEventHandler)Delegate.Remove(m_FaxSendedEvent, value);
			}
		}

		public void SendFax(string fax)
		{
			// The field is read once, so handlers removed during the loop don't change the list
			// being walked.
			FaxEventHandler handlers = m_FaxSendedEvent;
			if (handlers != null)
			{
				foreach (FaxEventHandler handler in handlers.GetInvocationList())
				{
					try
					{
						handler(fax);
					}
					catch (System.Runtime.Remoting.RemotingException)
					{
						// A handler whose remote call failed is unsubscribed, so later sends skip
						// it.
						FaxSendedEvent -= handler;
					}
				}
			}
		}
		public override object InitializeLifetimeService()
		{
			// A null lease keeps this remoted object alive with no expiry.
			return null;
		}
	}
}
