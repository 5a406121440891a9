/*
 * Gates the player's gun and reload and keeps a running score total in a text file. FireOn counts
 * shots in the static ReloadPlayer and enables FireGun. Update enables PlayerReload only when the
 * count is 4, and that component resets the count to 0. FireOff disables the gun and, if the score
 * file exists, adds the on-screen score to the stored total.
 */
using System;
using UnityEngine;
using System.IO;
using Boo.Lang.Runtime;

[Serializable]
public class TurnFireOn : MonoBehaviour
{
	public FileInfo file;

	private float scores;

	public string textfiles;

	public GameObject Player;

	private float SumScores;

	private float PlayerScore;

	private Animation Anima;

	public AnimationClip Idle;

	public GameObject ScoreToJavaScript;

	public AudioClip ReloadAudio;

	[NonSerialized]
	public static int ReloadPlayer = 0;

	public virtual void Start()
	{
		// The path is persistentDataPath, a backslash, then textfiles. FireOff and Load build the
		// same string again.
		file = new FileInfo(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Application.persistentDataPath, "\\"), textfiles));
		Anima = Player.GetComponent<Animation>();
		Anima.Play(Idle.name);
	}

	public virtual void Update()
	{
		// The score text is parsed every frame, so text that is not a number makes float.Parse
		// throw.
		PlayerScore = float.Parse(ScoreToJavaScript.GetComponent<UnityEngine.UI.Text>().text);
		print(ReloadPlayer);

		if (ReloadPlayer != 4)
		{
            Player.GetComponent<PlayerReload>().enabled = false;
        }
		else
		{
			Player.GetComponent<PlayerReload>().enabled = true;
		}
	}

	public virtual void FireOn()
	{
		ReloadPlayer++;
		Player.GetComponent<FireGun>().enabled = true;
	}

	public virtual void FireOff()
	{
		Player.GetComponent<FireGun>().enabled = false;
		GameObject.Find("Lught").SetActive(false);
		// When the file is absent, neither Load nor save runs, so no total is written.
		if (File.Exists(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Application.persistentDataPath, "\\"), textfiles)))
		{
			// Load must run before save because CreateText overwrites the file. For example, a
			// stored 50 plus an on-screen 20 leaves 70 in the file.
			Load();
			save();
		}
	}

	public virtual void save()
	{
		StreamWriter streamWriter = file.CreateText();
		SumScores = PlayerScore + scores;
		streamWriter.WriteLine(RuntimeServices.op_Addition(string.Empty, SumScores));
		print(SumScores);
		streamWriter.Close();
	}

	public virtual void Load()
	{
		StreamReader streamReader = File.OpenText(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Application.persistentDataPath, "\\"), textfiles));
		string text = streamReader.ReadToEnd();
		scores = float.Parse(text);
		streamReader.Close();
	}

	public virtual void Main()
	{
	}
}
