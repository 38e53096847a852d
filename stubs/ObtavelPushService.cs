// Stand-in for the push news service: PSInit keeps its arguments and writes them; nothing is sent.
using System;

public class ObtavelPushService {

	public static ObtavelPushService Instance = new ObtavelPushService ();

	public string[] started;

	public void PSInit (string icon, string title, string uid) {
		started = new[] { icon, title, uid };
		Console.WriteLine ("push: started " + string.Join (", ", started));
	}
}
