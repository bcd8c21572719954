/*
 * Picks this object's GUIText font once, in Start, from GameManager.screenWidth. The flags are
 * tested in the order MainFont, Heading, GameFont, HighScoreFont, and only the first true one is
 * used. If none is true, the main font set is used. Each set maps width bands to one of its fonts,
 * and each set has its own fallback for widths outside its bands.
 */
using UnityEngine;

[System.Serializable]
public class SetFontSize : MonoBehaviour
{

	public Font MainStandard1024;
	public Font MainStandard1280;
	public Font MainStandard1680;

	
	public Font Heading512;
	public Font Heading1024;
	public Font Heading1280;
	public Font Heading1680;
	
	public Font GameStandard512;
	public Font GameStandard1024;
	public Font GameStandard1280;
	public Font GameStandard1680;


	public Font HighScoreStandard640;
	public Font HighScoreStandard720;
	public Font HighScoreStandard800;
	public Font HighScoreStandard1024;
	public Font HighScoreStandard1152;
	public Font HighScoreStandard1280;
	public Font HighScoreStandard1440;
	public Font HighScoreStandard1680;
	
	
	/// <summary>
	/// MainFont starts true and is tested first, so another font set is only used if MainFont is
	/// cleared on this component.
	/// </summary>
	public bool MainFont = true;
	public bool GameFont = false;
	public bool HighScoreFont = false;
	public bool Heading = false;
	
	public void Start ()
	{
		if(MainFont)
		{
			//Main serif font as in 'Turret Over', '2 player', 'Single' 'High Scores'
			if(GameManager.screenWidth <= 1024)
			{
				// For example, a width of 800 is at most 1024, so MainStandard1024 is used.
				transform.guiText.font = MainStandard1024;
			}else if (GameManager.screenWidth >1024 && GameManager.screenWidth <= 1280)
			{
				transform.guiText.font = MainStandard1280;
			}else if (GameManager.screenWidth > 1280 && GameManager.screenWidth <= 1680)
			{
				transform.guiText.font = MainStandard1680;
			}else if (GameManager.screenWidth >1680 && GameManager.screenWidth <= 4000)
			{
				// Widths from 1681 to 4000 reuse the 1680 font. Any width above 4000 drops to the
				// final else and gets the 1024 font, not the largest one.
				transform.guiText.font = MainStandard1680;
			}else transform.guiText.font=MainStandard1024;
			 
		}else if(Heading)
		{
			//Main heading - used for 'Turret Over'...
			if(GameManager.screenWidth <= 512)
			{
				// Unlike the main set, this set has a 512 band: a width of 480 gets Heading512 and
				// a width of 600 gets Heading1024.
				transform.guiText.font = Heading512;
			}else if (GameManager.screenWidth >512 && GameManager.screenWidth <= 1024)
			{
				transform.guiText.font = Heading1024;
			}else if (GameManager.screenWidth > 1024 && GameManager.screenWidth <= 1280)
			{
				transform.guiText.font = Heading1280;
			}else if (GameManager.screenWidth >1280 && GameManager.screenWidth <= 1680)
			{
				transform.guiText.font = Heading1680;
			}else if (GameManager.screenWidth >1680 && GameManager.screenWidth <= 4000)
			{
				// A width above 4000 falls back to Heading1024, not Heading512 or Heading1680.
				transform.guiText.font = Heading1680;
			}else transform.guiText.font=Heading1024;
			 
		}else if(GameFont)
		{
			//Main game font - used for the game's music script, level feedback, and game-terrain customiser
			if(GameManager.screenWidth <= 512)
			{
				// Uses the same bands as Heading, and above 4000 it falls back to
				// GameStandard1024.
				transform.guiText.font = GameStandard512;
			}else if (GameManager.screenWidth > 512 && GameManager.screenWidth <= 1024)
			{
				transform.guiText.font = GameStandard1024;
			}else if (GameManager.screenWidth >1024 && GameManager.screenWidth <= 1280)
			{
				transform.guiText.font = GameStandard1280;
			}else if (GameManager.screenWidth > 1280 && GameManager.screenWidth <= 1680)
			{
				transform.guiText.font = GameStandard1680;
			}else if (GameManager.screenWidth >1680 && GameManager.screenWidth <= 4000)
			{
				transform.guiText.font = GameStandard1680;
			}else transform.guiText.font=GameStandard1024;
			
		}else if(HighScoreFont)
		{
			//High Score list font
			if(GameManager.screenWidth == 640)
			{
				// Up to 1440, high score fonts need an exact width match. A width such as 900 or
				// 1366 matches no branch, so no font is assigned and the GUIText keeps its current
				// font.
				transform.guiText.font = HighScoreStandard640;
			}else if(GameManager.screenWidth == 720)
			{
				transform.guiText.font = HighScoreStandard720;
			}else if(GameManager.screenWidth == 800)
			{
				transform.guiText.font = HighScoreStandard800;
			}else if(GameManager.screenWidth == 1024)
			{
				transform.guiText.font = HighScoreStandard1024;
			}else if (GameManager.screenWidth == 1152)
			{
				transform.guiText.font = HighScoreStandard1152;
			}else if (GameManager.screenWidth == 1280)
			{
				transform.guiText.font = HighScoreStandard1280;
			}else if (GameManager.screenWidth == 1440)
			{
				transform.guiText.font = HighScoreStandard1440;
			}else if(GameManager.screenWidth > 1440)
			{
				// Any width above 1440, such as 1600 or 1920, gets the 1680 font, because this set
				// has no upper limit.
				transform.guiText.font = HighScoreStandard1680;
			}
		
		}else
		{
			//Main serif font as in in default 'Turret Over' calls
			if(GameManager.screenWidth <= 1024)
			{
				// Reached only when all four flags are false. It uses the same bands and the same
				// above-4000 fallback as MainFont.
				transform.guiText.font = MainStandard1024;
			}else if (GameManager.screenWidth >1024 && GameManager.screenWidth <= 1280)
			{
				transform.guiText.font = MainStandard1280;
			}
			else if (GameManager.screenWidth >1280 && GameManager.screenWidth <= 1680)
			{
				transform.guiText.font = MainStandard1680;
			}else if (GameManager.screenWidth >1680 && GameManager.screenWidth <= 4000)
			{
				transform.guiText.font = MainStandard1680;
			}else transform.guiText.font=MainStandard1024;
		}
	}

	public void Main()
	{		
	}
}
