using UnityEngine;

[System.Serializable]
public class DHS : MonoBehaviour {

	public static int getMac(object ser, object ma, object email) {
		var l = ser.ToString().Length;
		var e = email.ToString().Length;
		if(l < 46 || l > 61) {
			return 0;
		}
		var txt = "";
		UnityScript.Lang.Array arr = new UnityScript.Lang.Array();
		arr = ser.ToString().Split( "-"[0]);
		for(var i = 0; i < arr.length; i++) {
			var num = int.Parse(rev(arr[i]));
			txt = (txt + (System.Convert.ToChar((num - e))));
		}
		var txt2 = "";
		txt2 = txt.Substring((6),6);
		txt2 = (txt2 + (txt.Substring(0,6)));
		var rtxt = rev(txt2);
		if(object.Equals(rtxt, ma)) {
			return 1;
		} else {
			return 0;
		}
	}

	public static string rev(object txtt) {
		var tb = "";
		for(var num1 = ((txtt.ToString().Length - 1)); num1 >= 0; num1--) {
			tb = (tb + txtt.ToString().Substring(num1,1));
		}
		return tb;
	}

	public static string rpad(object txtt, object numm) {
		var t = txtt.ToString().Length;
		var n = (System.Convert.ToInt32(numm) - t);
		var p = "";
		for(var i = 0; i < n; i++) {
			p = (p + "0");
		}
		p = (p + txtt);
		return p;
	}

	public void Main() {
	}

}
