using UnityEngine;

/// <summary>
/// Displays this run's score next to the stored best, saves a new best and handles replay and menu
/// taps.
/// </summary>
public class gameOver : MonoBehaviour {
	public GUITexture bg;
	public GUITexture GameOverSticker;
	public GUITexture replay;
	public GUITexture mainMenu;
	public GUIText score;
	public GUIText txthighscore;
	float time;
	public Texture2D[] images ;
	float width;
	float height;
	// Use this for initialization
	int highScore;
	int currentScore;
	void Awake () {
		width = Screen.width;
		height = Screen.height;
		// Returns 0 until a best score has been saved.
		highScore = PlayerPrefs.GetInt("HighScore");
		currentScore = SpeedControl.Score;
		score.text = string.Empty + currentScore;
		 txthighscore.text = string.Empty + highScore;
	}
	void Start () {
		
		bg.pixelInset = new Rect(0, 0, width +width/10 , height +height/10);
		GameOverSticker.pixelInset = new Rect(0, 0, width -width/3, height -height/1.7f);
		replay.pixelInset = new Rect(0, 0, width/4, height/11);
		mainMenu.pixelInset = new Rect(0, 0, width/4 , height/11);
		checkScoreUpdate();
	}
	
	/// <summary>
	/// The best score is stored only when this run is strictly greater, so a tie keeps the old
	/// value. The run also enters the top ten that TopScores shows.
	/// </summary>
	void checkScoreUpdate()
	{
		if(currentScore > highScore)
		{
			PlayerPrefs.SetInt("HighScore", currentScore);	
			SpeedControl.HighScore = PlayerPrefs.GetInt("HighScore");		
		}	
		enterTopTen();
	}
	
	/// <summary>
	/// Puts this run's score in its place in t1 to t10: a higher score moves those below it down
	/// one, and the tenth falls off.
	/// </summary>
	void enterTopTen()
	{
		int score = currentScore;
		for(int i = 1; i <= 10; i++)
		{
			int old = PlayerPrefs.GetInt("t" + i);
			if(score > old)
			{
				PlayerPrefs.SetInt("t" + i, score);
				score = old;
			}
		}
	}
	// Update is called once per frame
	void Update () {
		// Each click sets a button's pressed texture (images 1 and 3) or its normal one (0 and 2),
		// so images needs four entries.
		if (Input.GetMouseButtonDown(0)) {
						Vector3 touchPos = Input.mousePosition;
						if (replay.HitTest(touchPos)) {
							replay.texture = images[1];
							// Restores the time scale and health before loading, because the
							// game-over screen may have stopped time.
							Time.timeScale = 1;
								SpeedControl.Health = 3;
							Application.LoadLevel ("GamePlay");
							GamePlayMenu.isPause = true;
						} else {
						replay.texture = images[0];	
						}
						if (mainMenu.HitTest(touchPos))
						{
							mainMenu.texture = images[3];
							Application.LoadLevel ("Menu");
							Time.timeScale = 1;
							GamePlayMenu.isPause = true;
							SpeedControl.Health = 3;
						}else{
							mainMenu.texture = images[2];	
						}
						
						
					}
		
	}
}
