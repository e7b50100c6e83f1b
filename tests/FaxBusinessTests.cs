/*
 * Checks that sends from separate instances reach the shared static subscribers in order, and that
 * the remote object's lease never expires.
 */
using System.Collections.Generic;
using Wayfarer.RemotingEvent.ICommon;
using Wayfarer.RemotingEvent.RemoteObj;
using Xunit;

public class FaxBusinessTests
{
	[Fact]
	public void SendFaxReachesSharedSubscribersInOrder()
	{
		var got = new List<string>();
		FaxEventHandler handler = got.Add;
		new FaxBusiness().SendFax("none");
		// The test expects this RemotingException neither to escape SendFax nor to stop later
		// subscribers.
		FaxBusiness.FaxSendedEvent += fax => throw new System.Runtime.Remoting.RemotingException();
		FaxBusiness.FaxSendedEvent += handler;
		new FaxBusiness().SendFax("a");
		new FaxBusiness().SendFax("b");
		FaxBusiness.FaxSendedEvent -= handler;
		new FaxBusiness().SendFax("c");
		Assert.Equal(new[] { "a", "b" }, got);
	}

	[Fact]
	public void LeaseIsInfinite()
	{
		// A null lease from InitializeLifetimeService means the object never expires.
		Assert.Null(new FaxBusiness().InitializeLifetimeService());
	}
}
