using UnityEngine;

/// <summary>
/// Receives messages sent to this object and turns them into static flags that GamePlayMenu polls.
/// </summary>
public class MessageTransfer : MonoBehaviour 
{

		// Use this for initialization
		void Start () { }
		 
		// Update is called once per frame
		void Update ()  { }
		
		void change(bool state) { 
		}
		 
		void gameOver(int x) {
				// GamePlayMenu shows game over 0.8 seconds after it sees this flag.
				GamePlayMenu.PlayerState = true;
		}
		
		void SoundOn(int x) {
			// Only asks GamePlayMenu to re-apply the music setting; the argument is not used.
			GamePlayMenu.PlayMusic = true;
		}

}
