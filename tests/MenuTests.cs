using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuButtonLoadsItsLevelAndQuits()
	{
		Play.Fresh();
		MenuLoadLevel menu = Play.Get<MenuLoadLevel>();
		MAIN before = Play.Get<MAIN>();
		menu.OnClick();
		Assert.True(before == null);
		Assert.NotNull(Play.Get<MAIN>());
		Assert.False(Application.quitRequested);
		Play.Get<MenuLoadLevel>().Exit = true;
		Play.Get<MenuLoadLevel>().OnClick();
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void WebButtonOpensItsAddress()
	{
		Play.Fresh();
		Play.Get<WebMain>().OpenVK();
		Assert.Equal("https://vk.com/examplestudio", Application.openedURL);
	}

	[Fact]
	public void BehaviorChoiceSetsTheCarSettingsAndReloadsTheScene()
	{
		Play.Fresh();
		RCC_PhotonDemo demo = Play.Get<RCC_PhotonDemo>();
		demo.SelectBehavior(3);
		demo.InitBehavior();
		Assert.Equal(RCC_Settings.BehaviorType.Drift, RCC_Settings.Instance.behaviorType);
		Assert.True(demo == null);
		demo = Play.Get<RCC_PhotonDemo>();
		demo.SelectBehavior(9);
		demo.InitBehavior();
		Assert.True(demo != null);
		Assert.Equal(RCC_Settings.BehaviorType.Drift, RCC_Settings.Instance.behaviorType);
		demo.Quit();
		Assert.True(Application.quitRequested);
	}
}
