// A test for each thing the game does, then the rules those rest on; main is built and driven by the example's Engine.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds a fresh Engine, which makes main, fills its public fields and sends Awake and
/// Start. The test then drives it with the same taps and "wait N" frame commands the console start
/// uses, and checks fields of main and the saved PlayerPrefs. Dice are fixed beforehand through
/// Rig. Play and EndRound give each test the same way into and out of a round.
/// </summary>
public class GameTests {
	/// <summary>
	/// Deleting the prefs file makes HasKey false and GetInt 0 for every key, so a launch sees no
	/// saved progress unless the test sets ints before building its Engine.
	/// </summary>
	public GameTests(){PlayerPrefs.DeleteAll();}

	// Seeds the stand-in's Random so that its next rolls pass the check.
	static void Rig(Func<bool> rolls){
		// The check uses up rolls, so once a seed passes, reseeding with it rewinds the generator
		// and the game's next Range calls return those same rolls. The loop runs until some seed
		// passes, so the check must be one that some seed meets.
		int seed=0;
		do UnityEngine.Random.InitState(++seed); while(!rolls());
		UnityEngine.Random.InitState(seed);
	}
	static void Deal(int n,int m){Rig(()=>UnityEngine.Random.Range(1,6)==n && UnityEngine.Random.Range(1,6)==m);}
	static Engine Play(int n,int m){
		// The rolls are fixed just before "play" so the round takes them, and 51 frames is the 30
		// plus 21 the deal test waits before the bus opens.
		var e=new Engine();Deal(n,m);e.Run("play");e.Run("wait 51");
		return e;
	}
	// Runs frames until the round is over: the next one is dealt or the menu is back.
	static void EndRound(Engine e){
		// The 200-frame cap stops the loop if neither position reaches 0, so a broken round fails
		// the test's asserts instead of hanging it.
		for(int frames=0;frames<200 && e.game.TmpFon.rectTransform.localPosition.y!=0 && e.game.menu.rectTransform.localPosition.x!=0;frames++) e.Run("wait 1");
	}
	/// <summary>
	/// Each tap goes through Run, so taps on an image that isn't shown do nothing.
	/// </summary>
	static void Tap(Engine e,string name,int times){for(;times>0;times--) e.Run(name);}
	/// <summary>
	/// The stubs report ads, links and quitting only as console lines, so tests read them from this
	/// writer.
	/// </summary>
	static StringWriter Output(){var o=new StringWriter();Console.SetOut(o);return o;}

	[Fact]
	public void LaunchShowsSavedProgress(){
		var first=new Engine().game;
		// With no "scin" saved, GetInt gives 0 and the bus shows the first look.
		Assert.Equal(("0","0","Bus1"),(first.maxScore.text,first.totalScore.text,first.Bus.sprite.name));
		PlayerPrefs.SetInt("maxScore",12);PlayerPrefs.SetInt("totalScore",1500);PlayerPrefs.SetInt("scin",2);
		var e=new Engine();
		Assert.Equal(("12","1500","Bus2"),(e.game.maxScore.text,e.game.totalScore.text,e.game.Bus.sprite.name));
		e.Run("wait 59");
		Assert.True(e.game.jou.enabled);
		e.Run("wait 1");
		Assert.False(e.game.jou.enabled);
	}

	[Fact]
	public void PlayDealsARoundThatOpensAfterFiftyFrames(){
		var e=new Engine();var g=e.game;
		Deal(2,4);e.Run("play");
		Assert.Equal(("au2","3","0","2in","4out"),(g.audio.clip.name,g.errors.text,g.coinsText.text,g.In.sprite.name,g.Out.sprite.name));
		Assert.Equal(new Vector3(1000,0,0),g.menu.rectTransform.localPosition);
		// 0.87 is the bar's start for an ordinary deal; a 4-4 deal starts at 1.
		Assert.Equal(0.87f,g.TimeImg.fillAmount);
		Assert.False(g.Platform.enabled);
		e.Run("wait 30");
		Assert.True(g.Platform.enabled);
		e.Run("wait 21");
		Assert.Equal("Bus_Open1",g.Bus.sprite.name);
		Assert.Equal(new Vector3(0,1000,0),g.TmpFon.rectTransform.localPosition);
	}

	[Fact]
	public void TapsMovePassengersAndATapOnAnEmptySideCostsALife(){
		var idle=new Engine();idle.Run("Bus");
		// Before "play" a tap on the bus changes no lives, so errors.text is still unset.
		Assert.Null(idle.game.errors.text);
		var e=Play(1,1);var g=e.game;
		e.Run("Bus");e.Run("wait 1");
		Assert.Equal("out_11",g.Bus.sprite.name);
		e.Run("wait 2");
		Assert.Equal("Bus_Open1",g.Bus.sprite.name);
		e.Run("Platform");e.Run("wait 1");
		Assert.Equal("in_11",g.Bus.sprite.name);
		// The only passenger out is already gone, so this tap costs a life: 3 becomes 2.
		e.Run("Bus");
		Assert.Equal("2",g.errors.text);
		Assert.True(g.Blick.enabled);
		e.Run("wait 2");
		Assert.False(g.Blick.enabled);
		e.Run("achiv");
		// A saved 299 shows as 299/300 in the achievements test, so this fill reads as a count of
		// 1 on the same scale.
		Assert.Equal(1/300f,g.achP4.fillAmount);
		EndRound(e);
		Assert.Equal("1",g.coinsText.text);
	}

	[Fact]
	public void RoundEndChargesEachLeftoverAndScoresAFlawedRoundOne(){
		var e=Play(3,1);var g=e.game;
		e.Run("Bus");e.Run("Platform");
		// In a 3-1 round one tap each leaves 0 out and 2 in, and each leftover costs a life: 3
		// becomes 1.
		Deal(1,5);EndRound(e);
		Assert.Equal(("1","1","1in","5out"),(g.errors.text,g.coinsText.text,g.In.sprite.name,g.Out.sprite.name));
		e.Run("wait 51");
		Assert.Equal(0.87f-0.0105f,g.TimeImg.fillAmount,4);
	}

	[Fact]
	public void AFlawlessRoundScoresTwoWithTheThreeThreeBonusOnceAndEarnsATimeBonus(){
		var e=new Engine();var g=e.game;
		Deal(3,3);e.Run("play");
		Assert.Equal((true,"BonusS"),(g.double2.enabled,g.double2.sprite.name));
		e.Run("wait 51");
		Tap(e,"Bus",3);Tap(e,"Platform",3);
		Deal(1,1);EndRound(e);
		// The flawless round scores two with the 3-3 bonus, giving 4. The next, untapped 1-1 round
		// costs two lives and adds one coin, so the bonus counted once.
		Assert.Equal("4",g.coinsText.text);
		Assert.True(g.BonusTime.enabled);
		Assert.Equal(1f,g.TimeImg.fillAmount);
		e.Run("wait 51");
		Assert.Equal(1f-0.00985f,g.TimeImg.fillAmount,4);
		Deal(1,1);EndRound(e);
		Assert.Equal(("1","5"),(g.errors.text,g.coinsText.text));
	}

	[Fact]
	public void AChangeOfLivesCancelsTheTimeBonus(){
		var e=Play(1,1);var g=e.game;
		e.Run("Bus");e.Run("Platform");e.Run("Bus");
		Deal(1,2);EndRound(e);
		Assert.False(g.BonusTime.enabled);
		Assert.Equal(0.87f,g.TimeImg.fillAmount);
	}

	[Fact]
	public void FourFourStartsWithAFullBarAndFiveFiveGivesALifeUnderNine(){
		var t=new Engine();Deal(4,4);t.Run("play");
		Assert.Equal(("BonusT",1f,true),(t.game.double2.sprite.name,t.game.TimeImg.fillAmount,t.game.BonusTime.enabled));
		var e=Play(5,5);var g=e.game;
		Assert.Equal(("BonusE","4"),(g.double2.sprite.name,g.errors.text));
		for(int round=0;round<6;round++){
			Tap(e,"Bus",5);Tap(e,"Platform",5);
			// Six flawless 5-5 rounds would take lives from 4 to 10, but they stop at 9.
			Deal(5,5);EndRound(e);e.Run("wait 51");
		}
		Assert.Equal("9",g.errors.text);
	}

	[Fact]
	public void GameOverSavesTotalsAndBestScoresOnlyWhenBeaten(){
		PlayerPrefs.SetInt("totalScore",5);
		var output=Output();
		var e=Play(1,1);var g=e.game;
		// One leftover passenger costs a life (3 to 2) and the round scores one, so the saved
		// total of 5 becomes 6.
		e.Run("Bus");Deal(2,2);EndRound(e);e.Run("wait 51");
		// With this roll the ad shows; the later roll avoids it, which is why only one ad line
		// appears.
		Rig(()=>UnityEngine.Random.Range(0,7)==4);EndRound(e);
		Assert.Equal(("6","1","1","au1"),(g.totalScore.text,g.maxScore.text,g.record.text,g.audio.clip.name));
		Assert.Equal(new Vector3(0,0,0),g.menu.rectTransform.localPosition);
		Assert.Equal((6,1,1,1,1),(PlayerPrefs.GetInt("totalScore"),PlayerPrefs.GetInt("maxScore"),PlayerPrefs.GetInt("a1"),PlayerPrefs.GetInt("a2"),PlayerPrefs.GetInt("a3")));
		Assert.Contains("an ad shows",output.ToString());
		Assert.False(g.play.enabled);
		e.Run("wait 60");
		Assert.True(g.play.enabled);
		Deal(1,1);e.Run("play");e.Run("wait 51");
		// One tap moves the passenger, and the next three hit an empty side and cost the three
		// lives left. The game ends scoring 0, so the best score of 1 stands.
		Rig(()=>UnityEngine.Random.Range(0,7)!=4);Tap(e,"Bus",4);
		Assert.Equal(("0","6","1"),(g.record.text,g.totalScore.text,g.maxScore.text));
		Assert.Equal((2,1,2,3),(PlayerPrefs.GetInt("a1"),PlayerPrefs.GetInt("a2"),PlayerPrefs.GetInt("a3"),PlayerPrefs.GetInt("a4")));
		// Splitting on the ad line gives two parts, so it was written exactly once.
		Assert.Equal(2,output.ToString().Split("an ad shows").Length);
	}

	[Fact]
	public void AchievementsShowTheNextTierAndItsProgress(){
		PlayerPrefs.SetInt("a1",50);PlayerPrefs.SetInt("a2",250);PlayerPrefs.SetInt("a3",10000);PlayerPrefs.SetInt("a4",299);
		var e=new Engine();var g=e.game;
		e.Run("achClose");e.Run("achiv");
		Assert.Equal(("Play 100 games","Score 250 points","Carry 100000 passengers"),(g.aTxt1.text,g.aTxt2.text,g.aTxt3.text));
		// Fills are count over next tier: 50/100, 250/250 and 10000/100000.
		Assert.Equal(new[]{0.5f,1f,0.1f,299/300f},new[]{g.achP1.fillAmount,g.achP2.fillAmount,g.achP3.fillAmount,g.achP4.fillAmount});
		// The red channel splits the tier images into 255 and 70, a pattern set by the four saved
		// counts.
		Assert.Equal(new byte[]{255,70,70,255,255,255,255,255,70,70},new[]{g.ach1,g.ach12,g.ach13,g.ach2,g.ach22,g.ach23,g.ach3,g.ach32,g.ach33,g.ach4}.Select(a=>a.color.r));
		Assert.Equal(new Vector3(0,0,0),g.achFon.rectTransform.localPosition);
		e.Run("achClose");
		Assert.Equal(new Vector3(0,1000,0),g.achFon.rectTransform.localPosition);
	}

	[Fact]
	public void TheGarageSelectsTheSecondLookFromAThousandPoints(){
		PlayerPrefs.SetInt("totalScore",1000);
		var e=new Engine();var g=e.game;
		e.Run("build");
		// The left arrow is off at the first look and the right arrow off at the last, so there
		// are two looks.
		Assert.Equal(("gbus1",false,false),(g.busChoice.sprite.name,g.gLeft.enabled,g.gSelect.enabled));
		e.Run("gRight");
		Assert.Equal(("gbus2",true,false),(g.busChoice.sprite.name,g.gSelect.enabled,g.gRight.enabled));
		e.Run("gSelect");
		Assert.Equal(("Bus2",2,false),(g.Bus.sprite.name,PlayerPrefs.GetInt("scin"),g.gSelect.enabled));
		e.Run("gLeft");
		Assert.Equal(("gbus1",true,false),(g.busChoice.sprite.name,g.gSelect.enabled,g.gLeft.enabled));
		e.Run("gClose");
		Assert.Equal(new Vector3(0,1000,0),g.garbage.rectTransform.localPosition);
	}

	[Fact]
	public void UnderAThousandPointsTheSecondLookStaysLocked(){
		PlayerPrefs.SetInt("totalScore",999);
		var e=new Engine();var g=e.game;
		e.Run("build");e.Run("gLeft");e.Run("gRight");
		Assert.Equal(("1000 score \n for UNLOCK",(byte)0,false),(g.gText.text,g.busChoice.color.r,g.gSelect.enabled));
		e.Run("gSelect");
		// A locked look saves nothing, so "scin" is never written.
		Assert.Equal(("Bus1",false),(g.Bus.sprite.name,PlayerPrefs.HasKey("scin")));
	}

	[Fact]
	public void InfoAndHelpPanelsOpenAndCloseOnATap(){
		var e=new Engine();var g=e.game;
		e.Run("infoTab");e.Run("help");
		// Tapping the panels themselves opens neither; they stay at y 1000 until "info" and
		// "rank".
		Assert.Equal((new Vector3(0,1000,0),new Vector3(0,1000,0)),(g.infoTab.rectTransform.localPosition,g.help.rectTransform.localPosition));
		e.Run("info");e.Run("rank");
		Assert.Equal((new Vector3(0,0,0),new Vector3(0,0,0)),(g.infoTab.rectTransform.localPosition,g.help.rectTransform.localPosition));
	}

	[Fact]
	public void MusicMutesAndUnmutes(){
		var e=new Engine();var g=e.game;
		e.Run("music");
		Assert.Equal((true,"soundoff"),(g.audio.mute,g.music.sprite.name));
		e.Run("music");
		Assert.Equal((false,"sound"),(g.audio.mute,g.music.sprite.name));
	}

	[Fact]
	public void LikeOpensTheStorePage(){
		var output=Output();
		new Engine().Run("like");
		Assert.StartsWith("open https://play.google.com/store/apps/details?id=",output.ToString());
	}

	[Fact]
	public void ExitQuits(){
		var e=new Engine();
		e.Run("Exit");
		// "Exit" reaches Application.Quit, whose quitting event the Engine constructor hooks to
		// set quit.
		Assert.True(e.quit);
	}
}
