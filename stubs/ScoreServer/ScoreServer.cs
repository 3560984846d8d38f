// Stand-in for the game's score server (the page that Quizzer.ScoreSubmitter posts to), on this
// machine: a POST of the form fields pw, name and score, with the right pw and both other fields
// given, appends "name<TAB>score" to the scores file and answers 200; anything else gets an error
// status and writes nothing.
// Usage: ScoreServer [address:port (127.0.0.1:8080)] [scores file (scores.txt)] [password]
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Web;

public static class ScoreServer
{
	/// <summary>
	/// The password that the game sends.
	/// </summary>
	public const string gamePassword = "YOUR_SCORE_SERVER_PASSWORD";

	public static void Main(string[] args)
	{
		string address = args.Length > 0 ? args[0] : "127.0.0.1:8080";
		HttpListener listener = Listen(address);
		Console.WriteLine("Score server listening on http://" + address + "/");
		Serve(listener, args.Length > 1 ? args[1] : "scores.txt", args.Length > 2 ? args[2] : gamePassword);
	}

	public static HttpListener Listen(string address)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://" + address + "/");
		listener.Start();
		return listener;
	}

	public static void Serve(HttpListener listener, string scoresFile, string password)
	{
		while (listener.IsListening)
		{
			HttpListenerContext context = listener.GetContext();
			context.Response.StatusCode = Answer(context.Request, scoresFile, password);
			context.Response.Close();
		}
	}

	static int Answer(HttpListenerRequest request, string scoresFile, string password)
	{
		if (request.HttpMethod != "POST")
		{
			return 405;
		}
		NameValueCollection form;
		using (StreamReader body = new StreamReader(request.InputStream))
		{
			form = HttpUtility.ParseQueryString(body.ReadToEnd());
		}
		if (form["pw"] != password)
		{
			return 403;
		}
		if (string.IsNullOrEmpty(form["name"]) || string.IsNullOrEmpty(form["score"]))
		{
			return 400;
		}
		File.AppendAllText(scoresFile, form["name"] + "\t" + form["score"] + Environment.NewLine);
		Console.WriteLine("Score added: " + form["name"] + " " + form["score"]);
		return 200;
	}
}
