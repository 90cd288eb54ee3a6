using UnityEngine;
using UnityEngine.UI;

public class SetLevelImage : MonoBehaviour 
{

	public Image levelsImage;
	public Sprite[] levelImage;
	public int levelToLoad;

	// Use this for initialization
	void Start () 
	{
		levelToLoad = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void SetImage(int i)
	{
		// Level numbers start at 1, so level 1 shows levelImage[0] and i must be 1 to
		// levelImage.Length.
		levelsImage.sprite = levelImage [i - 1];
		levelToLoad = i;
	}

	public void PlayAudio(AudioClip clip)
	{
		GetComponent<AudioSource>().clip = clip;
		GetComponent<AudioSource>().Play();
	}

}
