/*
 * Runs a tap-the-passengers bus game and its menu panels from one MonoBehaviour. Start loads saved
 * progress from PlayerPrefs and wires every button to a handler. Play resets the game and calls
 * shuffle, which draws the passenger counts and covers the screen. Update then counts frames until
 * startLevel opens the round, drains the timer bar while the bus and platform taps use up the
 * counts, and calls level when the bar empties. level charges lives for passengers left over, pays
 * coins, and either shuffles again or calls gameOver, which saves the stats. Panels are shown by
 * moving them to the origin and hidden by moving them to y 1000.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class main : MonoBehaviour {
	/// <summary>
	/// Each of these menu images carries the Button component that Start fetches into the matching
	/// private field below.
	/// </summary>
	public Image play;public Image achiv;public Image info;public Image rank;public Image build;public Image music; public Image like;
	private Button playBtn;private Button achivBtn;private Button infoBtn;private Button rankBtn;private Button buildBtn;private Button musicBtn;private Button likeBtn;
	public Image menu;public Image In;public Image Out;public Image TmpFon; public Image Bus;public Image Platform;public Image TimeImg;public Image Blick; public Image Fon;public Image BonusTime;public Image Exit;
	private Button exitBtn;private Animation animIn,animOut,animFon; public Image jou;
	private Button busBtn;private Button platformBtn;
	/// <summary>
	/// colChoice is how many bus skins the garage pages through, and tmpChoice is the page on
	/// screen; the right arrow stops at colChoice and the left arrow hides at 1.
	/// </summary>
	private int colChoice=2,tmpChoice=1; 
	private string scinStr;
	public Image infoTab;
	private Button tabBtn;
	public Image help;
	private Button helpBtn;
	public Text errors;public Text coinsText;public Text record;public Text maxScore;
	public Text  totalScore;
	public Image double2;
	public Image achFon;private Button achCloseBtn;
	public Image achClose;
	public Image achP1,achP2,achP3,achP4;
	/// <summary>
	/// a1 counts games started, a2 is the best single-game score, a2tmp is this game's coins, a3
	/// counts passengers moved and a4 counts wrong taps; scin is the skin number, 1 unless saved.
	/// </summary>
	private int a1, a2,a2tmp, a3, a4;int scin=1;
	public Image ach1,ach12,ach13,ach2,ach22,ach23,ach3,ach32,ach33,ach4; public Text aTxt1,aTxt2,aTxt3,aTxt4;public Image garbage;public Image busChoice;
	public Image gRight,gLeft,gSelect,gClose,gTextFon;
	public Text gText;
	private Button gRBtn,gLBtn,gSBtn,gCBtn;
	public AudioClip au1,au2;
	private float speed, half;
	/// <summary>
	/// game is true while the timer runs, clear while the between-rounds countdown runs, beError
	/// once the round has a mistake, and bonus once the round is finished fast enough.
	/// </summary>
	private bool sound=true,game=false,clear=false,beError=false,bonus=false,
	animBus,animPlatform,doublePoints;
	/// <summary>
	/// toBoard and toLeave are the passengers still to move this round; lives, coins and the frame
	/// counters are reset by the handlers that start each phase.
	/// </summary>
	private int toBoard,toLeave,counter,lives,time,coins,blickFrame,forAnim,frame,mScore,tScore;
	public AudioSource audio;

	void Awake() {
		Blick.enabled=false;
		// The frame counters in Update (60 menu frames, 51 transition frames) give times of about
		// 1.5 s and 1.3 s at this rate.
		Application.targetFrameRate = 40;
	}
	void Start () {
		counter=0;frame=0;
		// A missing key keeps the field default: 0 for scores and counters, 1 for scin.
		if(PlayerPrefs.HasKey("maxScore")){
			mScore=PlayerPrefs.GetInt("maxScore");
		}
		if(PlayerPrefs.HasKey("totalScore")){
			tScore=PlayerPrefs.GetInt("totalScore");
		}
		if(PlayerPrefs.HasKey("scin")){
			scin=PlayerPrefs.GetInt("scin");
		}
		if(PlayerPrefs.HasKey("a1")){
			a1=PlayerPrefs.GetInt("a1");
		}
		if(PlayerPrefs.HasKey("a2")){
			a2=PlayerPrefs.GetInt("a2");
		}
		if(PlayerPrefs.HasKey("a3")){
			a3=PlayerPrefs.GetInt("a3");
		}
		if(PlayerPrefs.HasKey("a4")){
			a4=PlayerPrefs.GetInt("a4");
		}
		// Skin sprites are named by a base name plus the skin number, e.g. "Bus1" or "Bus_Open2".
		scinStr="Bus"+scin;
		Bus.sprite=Resources.Load<Sprite>(scinStr);
		maxScore.text=mScore.ToString();
		totalScore.text=tScore.ToString();
		double2.enabled=false;
		game=false;
		clear=false;
		bonus=false;

		playBtn = play.GetComponent<Button>();
		achivBtn= achiv.GetComponent<Button>();
		infoBtn  = info.GetComponent<Button>();
		rankBtn  = rank.GetComponent<Button>();
		buildBtn = build.GetComponent<Button>();
		musicBtn = music.GetComponent<Button>();
		likeBtn = like.GetComponent<Button>();
		busBtn = Bus.GetComponent<Button>();
		platformBtn = Platform.GetComponent<Button>();
		exitBtn = Exit.GetComponent<Button>();
		tabBtn=infoTab.GetComponent<Button>();
		helpBtn = help.GetComponent<Button>();
		achCloseBtn = achClose.GetComponent<Button>();
		gLBtn = gLeft.GetComponent<Button>();
		gRBtn = gRight.GetComponent<Button>();
		gCBtn = gClose.GetComponent<Button>();
		gSBtn = gSelect.GetComponent<Button>();
		
		animIn = In.GetComponent<Animation> ();
		animOut = Out.GetComponent<Animation> ();
		animFon = Fon.GetComponent<Animation>();
		
		busBtn.onClick.AddListener (onBusBtnClick);
		platformBtn.onClick.AddListener (onPlatformBtnClick);
		playBtn.onClick.AddListener (onPlayBtnClick);
		achivBtn.onClick.AddListener (onAchivBtnClick);
		infoBtn.onClick.AddListener (onInfoBtnClick);
		rankBtn.onClick.AddListener (onRankBtnClick);
		buildBtn.onClick.AddListener (onBuildBtnClick);
		musicBtn.onClick.AddListener (onMusicBtnClick);
		likeBtn.onClick.AddListener (onLikeBtnClick);
		exitBtn.onClick.AddListener (onExitBtnClick);
		tabBtn.onClick.AddListener(onTabBtnClick);
		helpBtn.onClick.AddListener(onHelpBtnClick);
		achCloseBtn.onClick.AddListener(onAchCloseBtnClick);
		gLBtn.onClick.AddListener(ongLBtnClick);
		gRBtn.onClick.AddListener(ongRBtnClick);
		gSBtn.onClick.AddListener(ongSBtnClick);
		gCBtn.onClick.AddListener(ongCBtnClick);
	}


	void Update () {
		// gameOver disables play and zeroes frame, so the Play button comes back 60 frames after a
		// game ends; the same count hides jou once after launch.
		if(!game){
			frame++;
				if(frame==60 && jou.enabled){	
					jou.enabled=false;
				}
				if(frame==60 && !play.enabled){	
					play.enabled=true;frame=0;
				}
		}
		// shuffle sets clear; at 30 frames the background animation replays and the platform
		// shows, and on frame 51 startLevel begins the round and zeroes counter.
		if(clear){
			counter++;
		}
		if(counter==30){
				animFon.Play("fon");
				Platform.enabled=true;
		}
		if(counter>50){
			startLevel();
		}
		if(game){
			blickFrame++;
			// A wrong tap enables Blick and zeroes blickFrame, so the flash lasts two frames.
			if(blickFrame==2){
				Blick.enabled=false;blickFrame=0;
			}
			// A tap plays three sprite frames over three updates, two door frames and then the
			// open bus, with forAnim counting the steps.
			if(animBus || animPlatform){
				if(animBus){
					forAnim++;
					switch (forAnim) {
					    case 1:scinStr="out_1"+scin;Bus.sprite=Resources.Load<Sprite>(scinStr);break;
					    case 2:scinStr="out_3"+scin;Bus.sprite=Resources.Load<Sprite>(scinStr);break;
					    case 3:scinStr="Bus_Open"+scin;Bus.sprite=Resources.Load<Sprite>(scinStr);animBus=false;forAnim=0;break;
					}
				}
				if(animPlatform){
					forAnim++;
					switch (forAnim) {
					    case 1:scinStr="in_1"+scin;Bus.sprite=Resources.Load<Sprite>(scinStr);break;
					    case 2:scinStr="in_3"+scin;Bus.sprite=Resources.Load<Sprite>(scinStr);break;
					    case 3:scinStr="Bus_Open"+scin;Bus.sprite=Resources.Load<Sprite>(scinStr);animPlatform=false;forAnim=0;break;
					}
				}
			}

			// Because time is reset as soon as it reaches 1, the timer bar shrinks by speed on every
			// frame. With speed starting at 0.01 and a full-size bar of 0.87, a first round lasts
			// about 87 frames, a little over 2 s at 40 fps.
			time++;
			if(time==1){
				time=0;
				if(TimeImg.fillAmount>0) TimeImg.fillAmount-=speed;
				else {
					game=false;time=0;
					level();
				}
			}
		}
	}

	/// <summary>
	/// Runs once the transition ends: it lifts the TmpFon cover off screen, clears the round flags
	/// and sets game so that taps and the timer count.
	/// </summary>
	void startLevel(){
		scinStr="Bus_Open"+scin;Bus.sprite=Resources.Load<Sprite>(scinStr);
		Blick.enabled=false;beError=false;clear=false;game=true;time=0; 
		double2.enabled=false;
		TmpFon.rectTransform.localPosition = new Vector3 (0,1000,0);
		counter=0;
	}
	void level () {
		scinStr="Bus"+scin;Bus.sprite=Resources.Load<Sprite>(scinStr);
		animPlatform=false;animBus=false;
		// A bonus round slows the next timer and any other round speeds it up; e.g. after a first
		// round speed goes from 0.01 to 0.0105, so the 0.87 bar lasts about 83 frames instead of
		// 87.
		if(bonus) speed-=0.00015f;
		else speed+= 0.0005f;

		// Every passenger not moved costs a life; e.g. 2 left to board and 1 to leave costs 3,
		// which ends a fresh game.
		lives-=toBoard+toLeave;

		if(toBoard+toLeave>0) beError=true;

		// setCoins(0) only refreshes the coin text.
		setCoins(0);
		errors.text=lives.ToString();
		if(lives>0){
			// A clean round pays 2 coins and one with a mistake pays 1; a pending double-points
			// bonus adds 2 more and is used up.
			if(beError){
				if(doublePoints) {doublePoints=false;setCoins(2);}
				setCoins(1);
			}else{ 
				if(doublePoints) {doublePoints=false;setCoins(2);}
				setCoins(2);
			}
			shuffle();
		}
		else gameOver();
	}

	/// <summary>
	/// Reached from level, or from setError when a wrong tap takes the last life mid-round.
	/// </summary>
	void gameOver(){
		frame=0;
		play.enabled=false;
		clear=false;game=false;
		tScore+=coins;
		totalScore.text=tScore.ToString();
		PlayerPrefs.SetInt("totalScore",tScore);

		if(coins>mScore){
			mScore=coins;
			PlayerPrefs.SetInt("maxScore",mScore);
		}
		PlayerPrefs.SetInt("a1",a1);
		// a2 only ever grows, so it keeps the best single-game total.
		if(a2tmp>a2){PlayerPrefs.SetInt("a2",a2tmp);a2=a2tmp;}
		PlayerPrefs.SetInt("a3",a3);
		PlayerPrefs.SetInt("a4",a4);

		record.text=coins.ToString();
		maxScore.text=mScore.ToString();
		counter=0;time=0;  
		// The game-over clip au1 replaces the in-game clip au2 set by onPlayBtnClick.
		audio.GetComponent<AudioSource>().clip=au1; 
		scinStr="Bus"+scin;Bus.sprite=Resources.Load<Sprite>(scinStr);
		audio.Play();
		menu.rectTransform.localPosition = new Vector3(0,0 ,0);
		// Random.Range with ints excludes the upper bound, so the draw is 0 to 6 and an ad is
		// offered about one game in seven.
		if(UnityEngine.Random.Range(0,7)==4 && Advertisement.IsReady()){
			Advertisement.Show();
		}
	}

	/// <summary>
	/// A positive i costs lives and counts a mistake, a negative i gives lives back, and zero only
	/// refreshes the text; any nonzero value clears bonus.
	/// </summary>
	void setError(int i) {
		if(i!=0) bonus=false;
		lives-=i;
		if(i>0) a4++;
		errors.text=lives.ToString();
		if(lives<=0)	gameOver();
		
	}

	/// <summary>
	/// Coins go both to the visible score and to a2tmp, the per-game total compared with a2 at game
	/// over.
	/// </summary>
	void setCoins(int i) {
		a2tmp+=i;
		coins+=i;
		coinsText.text=coins.ToString();
	}
	
	void shuffle () {
		Blick.enabled=false;
		// half is the bar level a round must be finished above to earn the bonus: 0.43 of a normal
		// 0.87 bar, or 0.5 of the full bar a bonus round gets.
		if(bonus){
			BonusTime.enabled=true;
			half=0.5f;
			TimeImg.fillAmount=1;
			bonus=false;
		}else{
			BonusTime.enabled=false;
			half=0.43f;
			TimeImg.fillAmount=0.87f;
		}
		scinStr="Bus"+scin;Bus.sprite=Resources.Load<Sprite>(scinStr);
		// TmpFon covers the screen and clear starts Update's countdown to startLevel.
		TmpFon.rectTransform.localPosition = new Vector3 (0,0,0);
		counter=0;clear=true;
	

		// Each count is 1 to 5 because the upper bound is excluded, so each matched pair below
		// turns up with a chance of 1 in 25.
		toBoard = UnityEngine.Random.Range(1,6);
		toLeave = UnityEngine.Random.Range(1,6);

		// 3 and 3 sets doublePoints, which level pays out as 2 extra coins.
		if(toBoard==3 && toLeave==3){
			double2.enabled=true;
			double2.sprite=Resources.Load<Sprite>("BonusS");
			doublePoints=true;
		}
		// 4 and 4 gives the full bar and 0.5 threshold of a bonus round, but leaves bonus unset,
		// so the next speed still rises.
		if(toBoard==4 && toLeave==4){
			double2.sprite=Resources.Load<Sprite>("BonusT");
			double2.enabled=true;
			BonusTime.enabled=true;
			half=0.5f;
			TimeImg.fillAmount=1;
		}
		// 5 and 5 gives back one life while lives are below 9.
		if(toBoard==5 && toLeave==5){
			double2.sprite=Resources.Load<Sprite>("BonusE");
			double2.enabled=true;
			if(lives<9)setError(-1);
		}
		animIn.Play ();animOut.Play ();
		animFon.Play("fon");
		// Sprite names join the count and a suffix, e.g. 3 to board loads "3in".
		In.sprite=Resources.Load<Sprite>(toBoard+"in");
		Out.sprite=Resources.Load<Sprite>(toLeave+"out");
	}

	/// <summary>
	/// a1 counts the game as played at once, and a2tmp is zeroed so that only this game's coins are
	/// compared with a2.
	/// </summary>
	void onPlayBtnClick () {
		a1++;
		a2tmp=0;
		audio.GetComponent<AudioSource>().clip=au2; 
		audio.Play();
		scinStr="Bus"+scin;Bus.sprite=Resources.Load<Sprite>(scinStr);

		animPlatform=false;animBus=false;
		Platform.enabled=false;
		// Moving the menu to x 1000 takes it off screen for the game.
		menu.rectTransform.localPosition=new Vector3(1000,0,0);
		// Every game starts with 3 lives and the slowest timer, and with no double-points bonus
		// left from the last game. setError(0) only refreshes the lives text.
		lives=3;
		coins=0;doublePoints=false;
		speed=0.01f;
		setCoins (0);setError(0);
		shuffle ();
	}

	/// <summary>
	/// Each tap on the bus lets off one passenger (toLeave). Tapping when none are left costs a life
	/// and flashes Blick for two frames.
	/// </summary>
	void onBusBtnClick () {
		if(game){
			if(toLeave>0){
				toLeave--;a3++;
				// The bonus needs the last passenger moved with the bar still above half and no
				// mistake; the round still runs until the bar empties, and level and shuffle then
				// apply the slower, fuller timer.
				if(toBoard==0 && toLeave==0 && TimeImg.fillAmount>half && !beError) bonus=true;
			}else{
				// beError also blocks the bonus and cuts the round's pay to 1 coin.
				Blick.enabled=true;blickFrame=0;setError(1);beError=true;
			}
			animBus=true;
		}
	}

		/// <summary>
		/// Each tap on the platform boards one passenger (toBoard). The rules for mistakes and for the
		/// bonus mirror onBusBtnClick.
		/// </summary>
		void onPlatformBtnClick () {
		if(game){
			if(toBoard>0){
				toBoard--;a3++;
				if(toBoard==0 && toLeave==0 && TimeImg.fillAmount>half && !beError) bonus=true;
			}else{ 
				Blick.enabled=true;blickFrame=0;setError(1);beError=true;
			}
			animPlatform=true;
		}
	}
	/// <summary>
	/// Each counter is shown against its next goal, with reached tiers white and the rest grey;
	/// e.g. a1 = 73 shows "Play 100 games", a 0.73 fill and the first icon lit.
	/// </summary>
	void onAchivBtnClick () {
			if(a1<50){
				aTxt1.text="Play 50 games";
				achP1.fillAmount=(float)a1/50;
			
					ach1.color = new Color32(70, 70, 70, 255);
					ach12.color = new Color32(70, 70, 70, 255);
					ach13.color = new Color32(70, 70, 70, 255); 
			}else if(a1>49 && a1<100){
				aTxt1.text="Play 100 games";
				achP1.fillAmount=(float)a1/100;
			
					ach1.color = new Color32(255, 255, 255, 255);
					ach12.color = new Color32(70, 70, 70, 255);
					ach13.color = new Color32(70, 70, 70, 255); 
			}else if(a1>99 && a1<1000){
				aTxt1.text="Play 1000 games";
				achP1.fillAmount=(float)a1/1000;
			
					ach1.color = new Color32(255, 255, 255, 255);
					ach12.color = new Color32(255, 255, 255, 255);
					ach13.color = new Color32(70, 70, 70, 255); 
			}else{
				aTxt1.text="Play 1000 games";
				achP1.fillAmount=1;
			
					ach1.color = new Color32(255, 255, 255, 255);
					ach12.color = new Color32(255, 255, 255, 255);
					ach13.color = new Color32(255, 255, 255, 255); 
			}
				
			// a2 is the best single-game score, saved in gameOver.
			if(a2<50){
				aTxt2.text="Score 50 points";
				achP2.fillAmount=(float)a2/50;
			
					ach2.color = new Color32(70, 70, 70, 255);
					ach22.color = new Color32(70, 70, 70, 255);
					ach23.color = new Color32(70, 70, 70, 255);
			}else if(a2>49 && a2<100){
				aTxt2.text="Score 100 points";
				achP2.fillAmount=(float)a2/100;
			
					ach2.color = new Color32(255, 255, 255, 255);
					ach22.color = new Color32(70, 70, 70, 255);
					ach23.color = new Color32(70, 70, 70, 255);
			}else if(a2>99 && a2<250){
				aTxt2.text="Score 250 points";
				achP2.fillAmount=(float)a2/250;
			
					ach2.color = new Color32(255, 255, 255, 255);
					ach22.color = new Color32(255, 255, 255, 255);
					ach23.color = new Color32(70, 70, 70, 255);
			}else{
				aTxt2.text="Score 250 points";
				achP2.fillAmount=1;
			
					ach2.color = new Color32(255, 255, 255, 255);
					ach22.color = new Color32(255, 255, 255, 255);
					ach23.color = new Color32(255, 255, 255, 255);
			}
				
			// a3 grows by one for each correct bus or platform tap.
			if(a3<5000){
				aTxt3.text="Carry 5000 passengers";
				achP3.fillAmount=(float)a3/5000;
			
					ach3.color = new Color32(70, 70, 70, 255);
					ach32.color = new Color32(70, 70, 70, 255);
					ach33.color = new Color32(70, 70, 70, 255);
			}else if(a3>4999 && a3<10000){
				aTxt3.text="Carry 10000 passengers";
				achP3.fillAmount=(float)a3/10000;
			
					ach3.color = new Color32(255, 255, 255, 255);
					ach32.color = new Color32(70, 70, 70, 255);
					ach33.color = new Color32(70, 70, 70, 255);
			}else if(a3>9999 && a3<100000){
				aTxt3.text="Carry 100000 passengers";
				achP3.fillAmount=(float)a3/100000;
			
					ach3.color = new Color32(255, 255, 255, 255);
					ach32.color = new Color32(255, 255, 255, 255);
					ach33.color = new Color32(70, 70, 70, 255);
			}else{
				aTxt3.text="Carry 100000 passengers";
				achP3.fillAmount=1;
			
					ach3.color = new Color32(255, 255, 255, 255);
					ach32.color = new Color32(255, 255, 255, 255);
					ach33.color = new Color32(255, 255, 255, 255);
			}

			// a4 has one tier, reached at 300 wrong taps.
			if(a4<300){
				achP4.fillAmount=(float)a4/300;
					ach4.color = new Color32(70, 70, 70, 255);
			}else{
					ach4.color = new Color32(255, 255, 255, 255);
					achP4.fillAmount=1;
			}
			
		// The panel is opened by moving it onto the screen; onAchCloseBtnClick moves it back to y
		// 1000.
		achFon.rectTransform.localPosition = new Vector3 (0,0,0);
	}
	
	/// <summary>
	/// Only page 1 has a case, which covers every left move while colChoice is 2.
	/// </summary>
	void ongLBtnClick () {
		gRight.enabled=true;gTextFon.enabled=false;
		tmpChoice--;
		if(tmpChoice==1) gLeft.enabled=false;
		switch (tmpChoice) {
			case 1:gText.text=string.Empty;
					if(scin!=1) gSelect.enabled=true; else gSelect.enabled=false;
					busChoice.color = new Color32(255, 255, 255, 255);
					busChoice.sprite=Resources.Load<Sprite>("gbus1");break;
			}

	}
	/// <summary>
	/// Skin 2 stays locked until the saved total score reaches 1000; its locked preview is drawn
	/// black with the unlock text.
	/// </summary>
	void ongRBtnClick () {
		gLeft.enabled=true;
		if(tmpChoice<colChoice){
			tmpChoice++;
			
			if(scin==tmpChoice) gSelect.enabled=false;
			switch (tmpChoice) {
			    case 2:
			    if(tScore<1000) {gText.text="1000 score \n for UNLOCK";
			    gTextFon.enabled=true;
			    busChoice.color = new Color32(0, 0, 0, 255);
			    busChoice.sprite=Resources.Load<Sprite>("gbus2");
			    } 
			    else {
			    if(scin!=2) gSelect.enabled=true;
			    busChoice.sprite=Resources.Load<Sprite>("gbus2");
			    }
			    break;
			}
			if(tmpChoice==colChoice) gRight.enabled=false;
		}
	}
	/// <summary>
	/// The choice is saved and the bus sprite changes at once, so the next game and later launches
	/// use it.
	/// </summary>
	void ongSBtnClick () {
		scin=tmpChoice;
		gSelect.enabled=false;
		scinStr="Bus"+scin;Bus.sprite=Resources.Load<Sprite>(scinStr);

		PlayerPrefs.SetInt("scin",scin);
	}
	void ongCBtnClick () {
		garbage.rectTransform.localPosition = new Vector3 (0,1000,0);
	}
	
	/// <summary>
	/// The garage always opens on page 1, with the left arrow hidden and Select shown only if skin
	/// 1 isn't in use.
	/// </summary>
	void onBuildBtnClick () {
		gTextFon.enabled=false;
		busChoice.sprite=Resources.Load<Sprite>("gbus1");
		busChoice.color = new Color32(255, 255, 255, 255);
		gLeft.enabled=false;
		gRight.enabled=true;
		tmpChoice=1;
		gText.text=string.Empty;
		if(tmpChoice==scin) gSelect.enabled=false; else gSelect.enabled=true;	
		garbage.rectTransform.localPosition = new Vector3 (0,0,0);
	}
	void onAchCloseBtnClick () {
		achFon.rectTransform.localPosition = new Vector3 (0,1000,0);
	}
	void onInfoBtnClick () {
		infoTab.rectTransform.localPosition = new Vector3 (0,0,0);
	}
	/// <summary>
	/// The rank button opens the help panel, and onHelpBtnClick closes it again.
	/// </summary>
	void onRankBtnClick () {
		help.rectTransform.localPosition = new Vector3 (0,0,0);
	}
	void onHelpBtnClick () {
		help.rectTransform.localPosition = new Vector3 (0,1000,0);
	}
	void onTabBtnClick () {
		infoTab.rectTransform.localPosition = new Vector3 (0,1000,0);
	}
	/// <summary>
	/// Only the AudioSource is muted; the setting isn't saved and is on again at each launch.
	/// </summary>
	void onMusicBtnClick () {
		sound=!sound;
		if (sound) {
			music.sprite=Resources.Load<Sprite>("sound");
			audio.GetComponent<AudioSource>().mute=false;
		} else {
			music.sprite=Resources.Load<Sprite>("soundoff");
			audio.GetComponent<AudioSource>().mute=true;

		}
	}
	void onLikeBtnClick () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.CymeliaGames.CrazyBus");
	}
	void onExitBtnClick () {
		Application.Quit();
	}

}
