using LanleLia.Save;
using UnityEngine;
using Xunit;

namespace Tests
{
	[Collection("engine")]
	public class SaveTests : IClassFixture<InProcess>
	{
		readonly InProcess game;
		public SaveTests(InProcess game) { this.game = game; }

		[Fact]
		public void AValueSavedIsReadBackAfterARestart()
		{
			game.Start();
			Assert.Equal(0, SaveMap.GetInt("MusicVolume"));
			SaveMap.SetInt("MusicVolume", 3);
			SaveMap.SetString("currLang", "it");
			GameObject.Find("LanleLiaManager").GetComponent<SaveManager>().Save();
			SaveMap.DeleteAll();

			game.Start();
			Assert.Equal(3, SaveMap.GetInt("MusicVolume"));
			Assert.Equal("it", LanleLia.Text.TextManager.GetInstance().currLang);
			Assert.Equal(5, SaveMap.GetInt("SFXVolume", 5));
		}
	}
}
