/*
 * Sets this object's UI Text to a caption for the dot-game picture once
 * CS_GlobalDorGame.gDotNumberCount is exactly 100, choosing the caption by gDotImageId from 1 to
 * 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_ItsAWhat : MonoBehaviour {
	
	UnityEngine.UI.Text whattext;

	void Awake()
	{
		// Cached in Awake so the Text is ready before the first Update.
		whattext = GetComponent<Text>();
	}

	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {
		
	
		// Checked every frame; any other count skips the block, and an id outside 1 to 5 leaves
		// the text as it was.
		if(CS_GlobalDorGame.gDotNumberCount == 100)
		{
			
			if(CS_GlobalDorGame.gDotImageId == 1)
			{
				whattext.text = "Wow, it's a whale";
				
			
			}
			
				
			
			if(CS_GlobalDorGame.gDotImageId == 2)
			{
				whattext.text = "Look! A funny Fish";
				
			
			}
			if(CS_GlobalDorGame.gDotImageId == 3)
			{
				whattext.text = "It's a Seahorse";
				
				
			
			}
			
				
			if(CS_GlobalDorGame.gDotImageId == 4)
			{
				whattext.text = "Hooray, a turtle!";
			
			
				
			}
				
			if(CS_GlobalDorGame.gDotImageId == 5)
			{
				whattext.text = "A friendly Dolphin";
				
				
			
			}
			
		}
	}
	
}
