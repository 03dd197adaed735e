/*
 * Makes a UI Text pulse by stepping its alpha 0.01 per frame, fading out first, then reversing
 * once the alpha written last frame reaches 0 or 1, about 100 frames each way.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlinkingTexy : MonoBehaviour {

	// Use this for initialization
	private float alphaStage = 1.0f;
	
	private int alphaChange;
	private Color alphaColor = Color.white;
	private Text txt;
	
	void Start () 
	{
	txt = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(alphaChange == 0)
		{
			alphaStage -= 0.01f;
			if(txt.color.a <= 0)
			{
				alphaChange = 1;
			}
		}
		if(alphaChange == 1)
		{
			alphaStage += 0.01f;
			if(txt.color.a >= 1)
			{
				alphaChange = 0;
			}
		}
	alphaColor.a = alphaStage;
	txt.color = alphaColor;
	}
}
