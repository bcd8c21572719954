using UnityEngine;

[System.Serializable]
public class Shell : MonoBehaviour {

	public static System.Diagnostics.Process shellp(string filename, string arguments) {
		var pr = new System.Diagnostics.Process();
		pr.StartInfo.Arguments = arguments;
		pr.StartInfo.CreateNoWindow = true;
		pr.StartInfo.UseShellExecute = false;
		pr.StartInfo.RedirectStandardOutput = true;
		pr.StartInfo.RedirectStandardInput = true;
		pr.StartInfo.RedirectStandardError = true;
		pr.StartInfo.FileName = filename;
		pr.Start();
		return pr;
	}

	public static string shell(string filename, string arguments) {
		using var pr = shellp(filename,arguments);
		pr.BeginErrorReadLine();
		var op = pr.StandardOutput.ReadToEnd();
		pr.WaitForExit();
		return op;
	}

	public void Main() {
	}

}
