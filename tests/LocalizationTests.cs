using System.IO;
using UnityEngine;
using Xunit;

public class LocalizationTests
{
	[Fact]
	public void LabelsTakeTheSystemLanguageFallBackToTheFirstAndShowAMissingKeyAsItself()
	{
		Play.Fresh();
		LocalizationUI ui = Play.Get<LocalizationUI>();
		Assert.Equal("Garage", ui.goArray[0].GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("Weather", ui.goArray[1].GetComponent<TextMesh>().text);
		Assert.Equal("version", ui.goArray[4].GetComponent<UnityEngine.UI.Text>().text);
		Application.systemLanguage = SystemLanguage.Russian;
		Play.Reload();
		ui = Play.Get<LocalizationUI>();
		Assert.Equal("Гараж", ui.goArray[0].GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("Погода", ui.goArray[1].GetComponent<TextMesh>().text);
		Application.systemLanguage = SystemLanguage.German;
		Assert.Equal("Car shop", Local.getInstance().getText("shop"));
		Assert.Empty(Engine.errors);

		ui.generateKeys();
		Assert.Contains("public const string garage = \"garage\";", File.ReadAllText("Keys.cs"));
	}
}
