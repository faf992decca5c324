using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a fresh run of the game, with its own saved prefs, its own web host answering from `answers`
// (any other address gets 404; with answerOnce, each answer once) and noting the paths it is asked in `asked`,
// and the output of the stand-ins caught in `output`.
public abstract class Game : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    protected readonly Dictionary<string, string> answers = new Dictionary<string, string>();
    protected readonly ConcurrentQueue<string> asked = new ConcurrentQueue<string>();
    protected bool answerOnce;
    protected readonly StringWriter output = new StringWriter();
    readonly string prefs = Path.GetTempFileName();

    protected Game()
    {
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        var host = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        listener.Prefixes.Add(host + "/");
        listener.Start();
        Task.Run(Serve);
        Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
        Console.SetOut(output);
        Application.identifier = "com.example.test";
        Scenes.Register(host);
    }

    async Task Serve()
    {
        while (true)
        {
            var context = await listener.GetContextAsync();
            var path = context.Request.Url.AbsolutePath.TrimStart('/');
            asked.Enqueue(path);
            var found = answers.TryGetValue(path, out var body);
            if (found && answerOnce) answers.Remove(path);
            context.Response.StatusCode = found ? 200 : 404;
            if (found) await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(body));
            context.Response.Close();
        }
    }

    // A new start of the game at the scene: the scripts' static fields as a start finds them; the saved prefs stay.
    protected static void NewRun(string scene)
    {
        foreach (var type in typeof(scorelevel).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))))
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        Player.Play(scene);
    }

    // What the stand-ins printed since the last call.
    protected string Said()
    {
        var said = output.ToString();
        output.GetStringBuilder().Clear();
        return said;
    }

    protected static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Player.Run(0.05f);
    }

    protected static GameObject Find(string name) => GameObject.Find(name);
    protected static void Tap(string name, string method = "OnMouseDown") => Find(name).SendMessage(method);

    public void Dispose()
    {
        listener.Close();
        File.Delete(prefs);
    }
}
