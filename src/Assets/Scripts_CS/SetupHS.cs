using UnityEngine;

[System.Serializable]
public class SetupHS : MonoBehaviour {

	public static object SetUpHS() {
		UnityScript.Lang.Array arr = new UnityScript.Lang.Array();
		string ma;
		string newA;
		string eml;
		string eml2;
		if(Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor) {
			string ip = HSQuery.shell("ifconfig","en0 ether");
			arr = ip.ToString().Split("\n"[0]);
			eml = arr[1].ToString().Trim();
			eml2 = eml.Replace(":",""); 
			ma = eml2.Substring(6);
			SendHS.ma = ma; 
			return ma;
		} else if(Application.platform == RuntimePlatform.WindowsPlayer) {
			var fullscreen = Screen.fullScreen;
			var curHeight = Screen.height;
			var curWidth = Screen.width;
			var ip2 = HSQuery.shell("ipconfig","/all");
			newA = ip2.Replace(" ","");
			newA = newA.Replace("\t","");
			newA = newA.Replace(".","");
			var txt2 = newA;
			var isM = (txt2.IndexOf("PhysicalAddress") + 16);
			txt2 = txt2.Substring(isM,17);
			txt2 = txt2.Replace("-","");
			if(fullscreen) {
				Screen.SetResolution(curWidth, curHeight, true); 
			}
			SendHS.ma = txt2; 
			return txt2;
		}
		return null;
	}

	public void Main() {
	}

}
