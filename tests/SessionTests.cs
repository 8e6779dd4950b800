using System.IO;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class SessionTests
{
	[Fact]
	public void OfflineSessionPaysTheBusRouteAtItsLastStopAndBuysACar()
	{
		Play.Fresh();
		var output = new StringWriter();
		Program.OfflineSession(output);
		string[] lines = output.ToString().Split('\n');
		int pay = Play.Get<JobGlobal>().rpcar11;
		Assert.Contains("(balance 0)", lines.Single(l => l.StartsWith("Bus stop 4 of 5")));
		Assert.Contains("(balance " + pay + ")", lines.Single(l => l.StartsWith("Bus stop 5 of 5")));
		Assert.Equal(pay - Play.Get<SelectCarJob>().cena1, ObscuredPrefs.GetInt("valuta"));
		Assert.Equal(1, ObscuredPrefs.GetInt("car1"));
		Assert.Empty(Engine.errors);
	}
}
