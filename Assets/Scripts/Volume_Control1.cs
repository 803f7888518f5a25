/*
 * Keeps the game volume as a whole-number level from 0 to 10, saved in PlayerPrefs as a fraction
 * and shown as a bar of ten objects coloured on or off. Start loads the saved fraction, and
 * Increase_Volume and Decrease_Volume step the level by one. Each of these calls Check_Status to
 * recolour the bar before setting AudioListener.volume to level / 10. The setVolume methods also
 * write the level back to PlayerPrefs, so every change is saved.
 */
using UnityEngine;
using System.Collections.Generic;

public class Volume_Control1 : MonoBehaviour {
	/// <summary>
	/// Lit colour per bar segment; level N reads entries 0 to N-1, so level 10 needs ten.
	/// </summary>
	public  List<Color> volumeColor;
	/// <summary>
	/// Whole-number level, not the fraction; a saved 0.6 loads as 6.
	/// </summary>
	public float Current_Volume;
	/// <summary>
	/// Needs at least ten objects with renderers, as every setVolume method writes indices 0 to 9.
	/// </summary>
	public List<GameObject> Color_Object;
	/// <summary>
	/// Colour of the segments above the current level.
	/// </summary>
	public Color DisableColor ;
	public static float volume;

	void Start(){
		// With nothing saved, the default 1 gives level 10.
		Current_Volume = PlayerPrefs.GetFloat("Set_volume",1) * 10.0f;
		// Recolours the bar and saves the loaded level back.
		Check_Status();
		// AudioListener.volume is static, so this sets the level for all audio.
		AudioListener.volume = Current_Volume / 10.0f;
	}

	public void Increase_Volume(){
		// Capped at 10: at that level a press changes and saves nothing. E.g. 9 becomes 10 and
		// saves 1.0.
		if(Current_Volume<10){
			Current_Volume++;
			Check_Status();
			// Float division, e.g. 8 gives 0.8; Check_Status has already saved the same value.
			PlayerPrefs.SetFloat("Set_volume",Current_Volume / 10);
			PlayerPrefs.Save();
			AudioListener.volume = Current_Volume / 10.0f;
			}
	}

	public void Decrease_Volume(){
		// Stops at 0; from 1 it steps down, e.g. 1 becomes 0, which saves 0 and sets the listener
		// volume to 0.
		if(Current_Volume>=1){
			Current_Volume--;
			Check_Status();
			PlayerPrefs.SetFloat("Set_volume",Current_Volume / 10);
			PlayerPrefs.Save();
			AudioListener.volume = Current_Volume / 10.0f;
			}
	}

	/// <summary>
	/// Only exact whole numbers from 0 to 10 match. A stored 0.35 loads as 3.5, matches nothing,
	/// and leaves the bar and saved value as they were.
	/// </summary>
	void Check_Status(){
		if(Current_Volume == 0){
			setVolume0();
		}
		else if(Current_Volume == 1){
			setVolume1();
		}
		else if(Current_Volume == 2){
			setVolume2();
		}
		else if(Current_Volume == 3){
			setVolume3();
		}
		else if(Current_Volume == 4){
			setVolume4();
		}
		else if(Current_Volume == 5){
			setVolume5();
		}
		else if(Current_Volume == 6){
			setVolume6();
		}
		else if(Current_Volume == 7){
			setVolume7();
		}
		else if(Current_Volume == 8){
			setVolume8();
		}
		else if(Current_Volume == 9){
			setVolume9();
		}
		else if(Current_Volume == 10){
			setVolume10();
		}
	}

	/// <summary>
	/// Level 0: all ten segments disabled and 0 saved; no volumeColor entry is read.
	/// </summary>
	void setVolume0(){
		PlayerPrefs.SetFloat("Set_volume",0);
		PlayerPrefs.Save();
		Color_Object[0].renderer.material.color= DisableColor;
		Color_Object[1].renderer.material.color= DisableColor;
		Color_Object[2].renderer.material.color= DisableColor;
		Color_Object[3].renderer.material.color= DisableColor;
		Color_Object[4].renderer.material.color= DisableColor;
		Color_Object[5].renderer.material.color= DisableColor;
		Color_Object[6].renderer.material.color= DisableColor;
		Color_Object[7].renderer.material.color= DisableColor;
		Color_Object[8].renderer.material.color= DisableColor;
		Color_Object[9].renderer.material.color= DisableColor;
	}

	/// <summary>
	/// Shared by setVolume1 to setVolume10: segment i below N takes volumeColor[i], the rest take
	/// DisableColor, and N / 10 is saved.
	/// </summary>
	void setVolume1(){
		PlayerPrefs.SetFloat("Set_volume",0.1f);
		PlayerPrefs.Save();
		Color_Object[0].renderer.material.color= volumeColor[0];
		Color_Object[1].renderer.material.color= DisableColor;
		Color_Object[2].renderer.material.color= DisableColor;
		Color_Object[3].renderer.material.color= DisableColor;
		Color_Object[4].renderer.material.color= DisableColor;
		Color_Object[5].renderer.material.color= DisableColor;
		Color_Object[6].renderer.material.color= DisableColor;
		Color_Object[7].renderer.material.color= DisableColor;
		Color_Object[8].renderer.material.color= DisableColor;
		Color_Object[9].renderer.material.color= DisableColor;
	}

	/// <summary>
	/// Level 2: segments 0 and 1 lit, 2 to 9 disabled.
	/// </summary>
	void setVolume2(){
		PlayerPrefs.SetFloat("Set_volume",0.2f);
		PlayerPrefs.Save();
		Color_Object[0].renderer.material.color= volumeColor[0];
		Color_Object[1].renderer.material.color= volumeColor[1];
		Color_Object[2].renderer.material.color= DisableColor;
		Color_Object[3].renderer.material.color= DisableColor;
		Color_Object[4].renderer.material.color= DisableColor;
		Color_Object[5].renderer.material.color= DisableColor;
		Color_Object[6].renderer.material.color= DisableColor;
		Color_Object[7].renderer.material.color= DisableColor;
		Color_Object[8].renderer.material.color= DisableColor;
		Color_Object[9].renderer.material.color= DisableColor;
	}
	/// <summary>
	/// Level 3: segments 0 to 2 lit.
	/// </summary>
	void setVolume3(){
		PlayerPrefs.SetFloat("Set_volume",0.3f);
		PlayerPrefs.Save();
		Color_Object[0].renderer.material.color= volumeColor[0];
		Color_Object[1].renderer.material.color= volumeColor[1];
		Color_Object[2].renderer.material.color= volumeColor[2];
		Color_Object[3].renderer.material.color= DisableColor;
		Color_Object[4].renderer.material.color= DisableColor;
		Color_Object[5].renderer.material.color= DisableColor;
		Color_Object[6].renderer.material.color= DisableColor;
		Color_Object[7].renderer.material.color= DisableColor;
		Color_Object[8].renderer.material.color= DisableColor;
		Color_Object[9].renderer.material.color= DisableColor;
	}
	/// <summary>
	/// Level 4: segments 0 to 3 lit.
	/// </summary>
	void setVolume4(){
		PlayerPrefs.SetFloat("Set_volume",0.4f);
		PlayerPrefs.Save();
		Color_Object[0].renderer.material.color= volumeColor[0];
		Color_Object[1].renderer.material.color= volumeColor[1];
		Color_Object[2].renderer.material.color= volumeColor[2];
		Color_Object[3].renderer.material.color= volumeColor[3];
		Color_Object[4].renderer.material.color= DisableColor;
		Color_Object[5].renderer.material.color= DisableColor;
		Color_Object[6].renderer.material.color= DisableColor;
		Color_Object[7].renderer.material.color= DisableColor;
		Color_Object[8].renderer.material.color= DisableColor;
		Color_Object[9].renderer.material.color= DisableColor;
	}
	/// <summary>
	/// Level 5: half the bar lit.
	/// </summary>
	void setVolume5(){
		PlayerPrefs.SetFloat("Set_volume",0.5f);
		PlayerPrefs.Save();
		Color_Object[0].renderer.material.color= volumeColor[0];
		Color_Object[1].renderer.material.color= volumeColor[1];
		Color_Object[2].renderer.material.color= volumeColor[2];
		Color_Object[3].renderer.material.color= volumeColor[3];
		Color_Object[4].renderer.material.color= volumeColor[4];
		Color_Object[5].renderer.material.color= DisableColor;
		Color_Object[6].renderer.material.color= DisableColor;
		Color_Object[7].renderer.material.color= DisableColor;
		Color_Object[8].renderer.material.color= DisableColor;
		Color_Object[9].renderer.material.color= DisableColor;
	}
	/// <summary>
	/// Level 6: segments 0 to 5 lit, 6 to 9 disabled.
	/// </summary>
	void setVolume6(){
		PlayerPrefs.SetFloat("Set_volume",0.6f);
		PlayerPrefs.Save();
		Color_Object[0].renderer.material.color= volumeColor[0];
		Color_Object[1].renderer.material.color= volumeColor[1];
		Color_Object[2].renderer.material.color= volumeColor[2];
		Color_Object[3].renderer.material.color= volumeColor[3];
		Color_Object[4].renderer.material.color= volumeColor[4];
		Color_Object[5].renderer.material.color= volumeColor[5];
		Color_Object[6].renderer.material.color= DisableColor;
		Color_Object[7].renderer.material.color= DisableColor;
		Color_Object[8].renderer.material.color= DisableColor;
		Color_Object[9].renderer.material.color= DisableColor;
	}
	/// <summary>
	/// Level 7: segments 0 to 6 lit, and the caller then sets the listener volume to 0.7.
	/// </summary>
	void setVolume7(){
		PlayerPrefs.SetFloat("Set_volume",0.7f);
		PlayerPrefs.Save();
		Color_Object[0].renderer.material.color= volumeColor[0];
		Color_Object[1].renderer.material.color= volumeColor[1];
		Color_Object[2].renderer.material.color= volumeColor[2];
		Color_Object[3].renderer.material.color= volumeColor[3];
		Color_Object[4].renderer.material.color= volumeColor[4];
		Color_Object[5].renderer.material.color= volumeColor[5];
		Color_Object[6].renderer.material.color= volumeColor[6];
		Color_Object[7].renderer.material.color= DisableColor;
		Color_Object[8].renderer.material.color= DisableColor;
		Color_Object[9].renderer.material.color= DisableColor;
	}
	/// <summary>
	/// Level 8: segments 8 and 9 disabled.
	/// </summary>
	void setVolume8(){
		PlayerPrefs.SetFloat("Set_volume",0.8f);
		PlayerPrefs.Save();
		Color_Object[0].renderer.material.color= volumeColor[0];
		Color_Object[1].renderer.material.color= volumeColor[1];
		Color_Object[2].renderer.material.color= volumeColor[2];
		Color_Object[3].renderer.material.color= volumeColor[3];
		Color_Object[4].renderer.material.color= volumeColor[4];
		Color_Object[5].renderer.material.color= volumeColor[5];
		Color_Object[6].renderer.material.color= volumeColor[6];
		Color_Object[7].renderer.material.color= volumeColor[7];
		Color_Object[8].renderer.material.color= DisableColor;
		Color_Object[9].renderer.material.color= DisableColor;
	}
	/// <summary>
	/// Level 9: only segment 9 stays disabled.
	/// </summary>
	void setVolume9(){
		PlayerPrefs.SetFloat("Set_volume",0.9f);
		PlayerPrefs.Save();
		Color_Object[0].renderer.material.color= volumeColor[0];
		Color_Object[1].renderer.material.color= volumeColor[1];
		Color_Object[2].renderer.material.color= volumeColor[2];
		Color_Object[3].renderer.material.color= volumeColor[3];
		Color_Object[4].renderer.material.color= volumeColor[4];
		Color_Object[5].renderer.material.color= volumeColor[5];
		Color_Object[6].renderer.material.color= volumeColor[6];
		Color_Object[7].renderer.material.color= volumeColor[7];
		Color_Object[8].renderer.material.color= volumeColor[8];
		Color_Object[9].renderer.material.color= DisableColor;
	}
	/// <summary>
	/// Level 10: every segment lit, so volumeColor needs ten entries.
	/// </summary>
	void setVolume10(){
		PlayerPrefs.SetFloat("Set_volume",1.0f);
		PlayerPrefs.Save();
		Color_Object[0].renderer.material.color= volumeColor[0];
		Color_Object[1].renderer.material.color= volumeColor[1];
		Color_Object[2].renderer.material.color= volumeColor[2];
		Color_Object[3].renderer.material.color= volumeColor[3];
		Color_Object[4].renderer.material.color= volumeColor[4];
		Color_Object[5].renderer.material.color= volumeColor[5];
		Color_Object[6].renderer.material.color= volumeColor[6];
		Color_Object[7].renderer.material.color= volumeColor[7];
		Color_Object[8].renderer.material.color= volumeColor[8];
		Color_Object[9].renderer.material.color= volumeColor[9];
	}
}
