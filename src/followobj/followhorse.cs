/*
 * Shows a per-level mission brief one character at a time and switches to the next target when the
 * "dest" PlayerPrefs flag is set. Start picks the brief from the scene name, stores the target
 * count, enables the saved vehicle and starts printBrief repeating. printBrief and skipme share
 * count, brief and breff, so a new brief must reset count and the text before typing restarts, as
 * Update does.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class followhorse : MonoBehaviour {
	
// The target we are following
	public Transform target;
	
public GameObject [] fighter;
	
	public GameObject hudcam;
	
	public GameObject [] fighterCamera;
	public GameObject [] targetsArray;
	
	public Transform [] Bikes;
	
	public float distance ;
	// the height we want the camera to be above the target
	public float height ;
	public float heightDamping = 2f;
	public float rotationDamping = 3f;
	public int index=0;
	int temp;
	
	public string brief;
	public TextMesh breff;
	public AudioClip adio;
	/// <summary>
	/// Index of the last typed character; it starts at -1 because printBrief increments before
	/// reading, so the first tick shows brief[0].
	/// </summary>
	int count=-1;
	public char[] allBrief;
	
	public float side;
	
	void Start () {
		
		PlayerPrefs.SetInt("TargetsRemaining",targetsArray.Length);
		
		if(SceneManager.GetActiveScene().name == "Level1")
			brief = "Meet your BOSS under the bridge ASAP";
		else if(SceneManager.GetActiveScene().name == "Level2")
			brief = "Reach at the party place. Come On!";
		else if(SceneManager.GetActiveScene().name == "Level3")
			brief = "Drive above 165 km/h";
		else if(SceneManager.GetActiveScene().name == "Level4")
			brief = "Drive above 170 km/h";
		else if(SceneManager.GetActiveScene().name == "Level5")
			brief = "Drive above 175 km/h";
		else if(SceneManager.GetActiveScene().name == "Level6")
			brief = "Drive to river side";
		else if(SceneManager.GetActiveScene().name == "Level7")
			brief = "Drive above 180 km/h";
		else if(SceneManager.GetActiveScene().name == "Level8")
			brief = "Reach at the apartment in the given time";
		else if(SceneManager.GetActiveScene().name == "Level9")
			brief = "Reach at the bridge in the given time";
		else if(SceneManager.GetActiveScene().name == "Level10")
			brief = "Drive to the hospital in the given time";
		else if(SceneManager.GetActiveScene().name == "Level11")
			brief = "Drive to the bank ";
		else if(SceneManager.GetActiveScene().name == "Level12")
			brief = "Drive to the Great Mega Tower ";
		else if(SceneManager.GetActiveScene().name == "Level13")
			brief = "Drive to the Shopping Mall";
		else if(SceneManager.GetActiveScene().name == "Level14")
			brief = "Drive to the Repair Centre";
		else if(SceneManager.GetActiveScene().name == "Level15")
			brief = "Drive back to home";
		// If no scene name matches, brief keeps its Inspector value.
		allBrief = brief.ToCharArray();
		
		// Typing starts after 1 second at one character per 0.02 s, so a 35-character brief takes
		// about 0.7 s.
		InvokeRepeating("printBrief", 1, 0.02f);

		
		// Vehicle values 1 to 4 enable Bikes[0] to Bikes[3]; any other value enables none.
		if (PlayerPrefs.GetInt ("Vehicle") == 1) 
		{
			Bikes [0].gameObject.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("Vehicle") == 2) 
		{
			Bikes [1].gameObject.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("Vehicle") == 3) 
		{
			Bikes [2].gameObject.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("Vehicle") == 4) 
		{
			Bikes [3].gameObject.SetActive (true);
		}


	}

	public void printBrief(){
		
		
		count++;
		// The clip plays on every tick, including the final one that then stops the audio.
		GetComponent<AudioSource>().PlayOneShot(adio);
		
		
		if(count<brief.Length){
			breff.text += brief[count];
			
		}
		else{
			
			// With no arguments this stops every pending Invoke on this component, ending the
			// typing loop.
			CancelInvoke();
			GetComponent<AudioSource>().Stop();
		}
		
		
	
	}//printBrief
	public void skipme(){
		
		CancelInvoke();
		breff.text = brief;
		GetComponent<AudioSource>().Stop();
		
	}	
	
	// Update is called once per frame
	void Update () {
		
		
		if(PlayerPrefs.GetInt("dest") == 1){
			
			}

		// index stops at the last element, so with three targets it advances at most twice.
		if (PlayerPrefs.GetInt("dest") == 1 && targetsArray.Length - 1 > index) {
			index++;
			// Clearing the flag makes each signal advance exactly one target.
			PlayerPrefs.SetInt("dest",0);
			target=targetsArray[index].transform;
			
		
			brief ="Destory your enemy named  :  "+target.name;
			
			count=-1;
			breff.text = string.Empty;
			
			// Cancelling first keeps two typing loops from running at once.
			CancelInvoke();
			InvokeRepeating("printBrief", 1, 0.02f);
			
		}
	}
}
