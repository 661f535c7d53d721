// The start: does Unity's part for mqttTest and no more. It builds the scene, calls Start once,
// then runs frames, and turns typed lines into button clicks and input-field end edits.
// Usage: dotnet run -- [first-address [second-address]], each 127.0.0.1 when not given.
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        mqttTest test = Build_Scene(args.Length > 0 ? args[0] : "127.0.0.1", args.Length > 1 ? args[1] : "127.0.0.1");
        ConcurrentQueue<string> typed = new ConcurrentQueue<string>();
        new Thread(() =>
        {
            string line;
            do
            {
                // A null line is the end of input, and it quits.
                line = Console.ReadLine();
                typed.Enqueue(line);
            }
            while (line != null);
        }) { IsBackground = true }.Start();
        while (true)
        {
            while (typed.TryDequeue(out string line))
            {
                if (line == null) return;
                Type_Line(test, line);
            }
            Run_Frame(test);
            Thread.Sleep(20);
        }
    }

    /// <summary>
    /// Creates mqttTest with an object for each of its public fields, as the scene holds them,
    /// and calls Start.
    /// </summary>
    public static mqttTest Build_Scene(string firstAddress, string secondAddress)
    {
        mqttTest test = new GameObject("mqttTest").AddComponent<mqttTest>();
        test.Seldebex_Server_Adr = firstAddress;
        test.Local_Server_Adr = secondAddress;
        foreach (FieldInfo field in typeof(mqttTest).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                GameObject obj = new GameObject(field.Name);
                if (field.Name.EndsWith("_Input")) obj.AddComponent<InputField>();
                else obj.AddComponent<Text>();
                field.SetValue(test, obj);
            }
            else if (field.FieldType == typeof(Button))
            {
                GameObject obj = new GameObject(field.Name);
                obj.AddComponent<Image>();
                field.SetValue(test, obj.AddComponent<Button>());
            }
            else if (field.FieldType == typeof(Sprite))
            {
                field.SetValue(test, new Sprite { name = field.Name });
            }
        }
        test.SendMessage("Start");
        return test;
    }

    /// <summary>
    /// One frame: the Invokes that have come due, then Update.
    /// </summary>
    public static void Run_Frame(mqttTest test)
    {
        test.RunDueInvokes();
        test.SendMessage("Update");
    }

    /// <summary>
    /// "Start_But" clicks that button; "ID1_Input a1b2c3" types the text into that field and ends
    /// the edit, and "ID1_Input" alone ends it with the field empty.
    /// </summary>
    public static void Type_Line(mqttTest test, string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        FieldInfo field = typeof(mqttTest).GetField(words[0]);
        if (field != null && field.Name.EndsWith("_Input"))
        {
            ((GameObject)field.GetValue(test)).GetComponent<InputField>().text = words.Length > 1 ? words[1] : string.Empty;
            test.SendMessage(field.Name.Replace("_Input", "_EndEditBut"));
        }
        else if (words.Length == 1 && words[0].EndsWith("_But") && typeof(mqttTest).GetMethod(words[0]) != null)
        {
            test.SendMessage(words[0]);
        }
        else
        {
            Console.WriteLine("No button or input field is named: " + line);
        }
    }
}
