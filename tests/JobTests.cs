// One test a job of mqttTest, then the rules they rest on. Each builds the scene with the start's
// own method and publishes as a board to the mosquitto on 127.0.0.1:1883.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using MQTTnet;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests : IDisposable
{
    /// <summary>
    /// The board client plays the device: it publishes on the same broker the scene's client
    /// connects to, from the test's own thread.
    /// </summary>
    readonly IMqttClient board = new MqttClientFactory().CreateMqttClient();

    public JobTests()
    {
        // PlayerPrefs reads this file on every call, so deleting it lets Start in Build_Scene see
        // no IDs or server choice saved by an earlier test; the assembly attribute keeps tests
        // from sharing the file at the same time.
        File.Delete("PlayerPrefs.txt");
        board.ConnectAsync(new MqttClientOptionsBuilder().WithTcpServer("127.0.0.1", 1883).Build()).GetAwaiter().GetResult();
    }

    public void Dispose()
    {
        board.Dispose();
    }

    static mqttTest New_Scene()
    {
        return Program.Build_Scene("127.0.0.1", "127.0.0.1");
    }

    static string Text_Of(GameObject obj)
    {
        return obj.GetComponent<Text>().text;
    }

    static string Packet(int n)
    {
        return "esp32 demo packet " + n;
    }

    static int[] Saved_Digits(string slot)
    {
        // Reads the keys slot+"0" through slot+"5"; the -1 default tells a key never written apart
        // from a saved 0. For example, ID1 set to "A1B2C3" reads back as {10, 1, 11, 2, 12, 3}.
        return Enumerable.Range(0, 6).Select(i => PlayerPrefs.GetInt(slot + i, -1)).ToArray();
    }

    /// <summary>
    /// Stands in for Program.Main's loop, including the 20 ms pause. It makes no assertion of its
    /// own, so a caller that passes () =&gt; false just lets time pass, which is how Invoke calls
    /// get the chance to come due.
    /// </summary>
    static void Run_Frames(mqttTest test, Func<bool> done, int milliseconds = 5000)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < milliseconds)
        {
            Program.Run_Frame(test);
            Thread.Sleep(20);
        }
    }

    void Publish(string topic, string message)
    {
        board.PublishStringAsync(topic, message).GetAwaiter().GetResult();
    }

    /// <summary>
    /// Publishes as a board and runs frames until the slot's RX line shows the message.
    /// </summary>
    void Send(mqttTest test, string topic, string message, GameObject rx)
    {
        Publish(topic, message);
        // The message reaches the scene only through the broker, so this runs frames for up to
        // 5000 ms until the text matches; on a timeout the Assert shows the last text seen.
        Run_Frames(test, () => Text_Of(rx) == "RX:" + message);
        Assert.Equal("RX:" + message, Text_Of(rx));
    }

    static mqttTest Started_Test(string id)
    {
        mqttTest test = New_Scene();
        // The ID is typed and its edit ended before Start is clicked, so the slot holds it when
        // the test starts.
        Program.Type_Line(test, "ID1_Input " + id);
        Program.Type_Line(test, "Start_But");
        return test;
    }

    [Fact]
    public void Open_Brings_Back_Saved_IDs_And_Server_Choice_With_The_Log_Hidden()
    {
        // The server test below expects Local_But to store 0 under this key, so 0 here should
        // select the local server, as the asserts check.
        PlayerPrefs.SetInt("Game_HiScore", 0);
        // The digit 15 should show as F, so these saved digits are expected to read "12345F".
        int[] digits = { 1, 2, 3, 4, 5, 15 };
        for (int i = 0; i < 6; i++)
        {
            PlayerPrefs.SetInt("IDA" + i, digits[i]);
        }

        mqttTest test = Program.Build_Scene("127.0.0.2", "127.0.0.1");

        Assert.Equal("12345F", test.IDA_Input.GetComponent<InputField>().text);
        Assert.Equal(string.Empty, test.ID1_Input.GetComponent<InputField>().text);
        Assert.Same(test.select, test.LocalServer.GetComponent<Image>().sprite);
        Assert.Same(test.unselect, test.SeldebexServer.GetComponent<Image>().sprite);
        Assert.False(test.LogObj.activeSelf);
        Assert.Equal("Log:", Text_Of(test.Log_Txt));
    }

    [Fact]
    public void Set_ID_Shows_And_Saves_Upper_Case_And_A_Wrong_Length_Clears_The_Slot()
    {
        mqttTest test = New_Scene();

        Program.Type_Line(test, "ID1_Input a1b2c3");
        Assert.Equal("A1B2C3", test.ID1_Input.GetComponent<InputField>().text);
        Assert.Equal(new[] { 10, 1, 11, 2, 12, 3 }, Saved_Digits("ID1"));

        Program.Type_Line(test, "ID1_Input abcde");
        Assert.Equal(string.Empty, test.ID1_Input.GetComponent<InputField>().text);
        // A wrong length is expected to save six zeros rather than leave the keys unwritten at -1.
        Assert.Equal(new int[6], Saved_Digits("ID1"));
    }

    [Fact]
    public void Start_Then_Receive_Counts_Both_Topics_Of_Two_Slots_And_Logs_Losses()
    {
        mqttTest test = New_Scene();
        Program.Type_Line(test, "ID1_Input 3a0001");
        Program.Type_Line(test, "IDA_Input 3a000a");
        Program.Type_Line(test, "Start_But");
        Assert.Equal("Test started", Text_Of(test.system_msg));

        Send(test, "esp32_3A0001/Odemo", Packet(1), test.Log1);
        Send(test, "esp8266_3A0001/Odemo", Packet(2), test.Log1);
        Send(test, "esp32_3A0001/Odemo", Packet(5), test.Log1);
        // Packets 1, 2 and 5 arrive over both topics of one slot, so the count runs across the two
        // topics; the gap from 2 to 5 is expected to count as a single loss, not two.
        Assert.Equal("Total:3 Lost:1", Text_Of(test.Status1));

        Send(test, "esp8266_3A000A/Odemo", Packet(7), test.LogA);
        // Going from 7 down to 3 is also expected to count as a loss. Each loss should put "<ID>
        // data lost" and then the packet's text in the log.
        Send(test, "esp32_3A000A/Odemo", Packet(3), test.LogA);
        Assert.Equal("Total:2 Lost:1", Text_Of(test.StatusA));
        Assert.Equal("Log:\n3A0001 data lost\n" + Packet(5) + "\n3A000A data lost\n" + Packet(3), Text_Of(test.Log_Txt));
    }

    [Fact]
    public void Stop_Leaves_The_Counts_Frozen()
    {
        mqttTest test = Started_Test("3b0001");
        Send(test, "esp32_3B0001/Odemo", Packet(1), test.Log1);

        Program.Type_Line(test, "Stop_But");
        Publish("esp32_3B0001/Odemo", Packet(2));
        Publish("esp8266_3B0001/Odemo", Packet(5));
        // Frames run the full 1500 ms with no early exit, so any message still handled would have
        // time to show. Counts unchanged after that show Stop froze them.
        Run_Frames(test, () => false, 1500);

        Assert.Equal("Test stoped", Text_Of(test.system_msg));
        Assert.Equal("RX:" + Packet(1), Text_Of(test.Log1));
        Assert.Equal("Total:1 Lost:0", Text_Of(test.Status1));
    }

    [Fact]
    public void Log_Panel_Opens_And_Closes()
    {
        mqttTest test = New_Scene();

        Program.Type_Line(test, "Log_Open_But");
        Assert.True(test.LogObj.activeSelf);
        Program.Type_Line(test, "Log_Close_But");
        Assert.False(test.LogObj.activeSelf);
    }

    [Fact]
    public void Server_Choice_Is_Saved_And_Taken_At_The_Next_Start()
    {
        mqttTest test = New_Scene();

        Program.Type_Line(test, "Seldebex_But");
        mqttTest next = Program.Build_Scene("127.0.0.1", "127.0.0.2");
        Assert.Same(next.select, next.SeldebexServer.GetComponent<Image>().sprite);
        Assert.Same(next.unselect, next.LocalServer.GetComponent<Image>().sprite);

        Program.Type_Line(next, "Local_But");
        Assert.Equal(0, PlayerPrefs.GetInt("Game_HiScore", -1));
        Assert.Same(next.select, next.LocalServer.GetComponent<Image>().sprite);
        Assert.Same(next.unselect, next.SeldebexServer.GetComponent<Image>().sprite);
    }

    [Fact]
    public void Wrap_From_9_To_0_Is_No_Loss()
    {
        mqttTest test = Started_Test("3c0001");

        // After 9, packet 10 is expected to count as in sequence, so Lost stays at 0.
        Send(test, "esp32_3C0001/Odemo", Packet(9), test.Log1);
        Send(test, "esp32_3C0001/Odemo", Packet(10), test.Log1);
        Assert.Equal("Total:2 Lost:0", Text_Of(test.Status1));
    }

    [Fact]
    public void An_Out_Of_Sequence_Message_Of_17_Characters_Is_Counted_But_Not_Lost()
    {
        mqttTest test = Started_Test("3d0001");

        Send(test, "esp32_3D0001/Odemo", Packet(1), test.Log1);
        // This message has the same 17-character length as the earlier ones. It is expected to add
        // to Total without logging a loss.
        Send(test, "esp32_3D0001/Odemo", "esp32 demo pack 5", test.Log1);
        Assert.Equal("Total:2 Lost:0", Text_Of(test.Status1));
        Assert.Equal("Log:", Text_Of(test.Log_Txt));
    }

    [Fact]
    public void Start_But_Clears_The_Log_And_Reseeds_So_The_First_Message_After_It_Is_Never_Lost()
    {
        mqttTest test = Started_Test("3e0001");
        Send(test, "esp32_3E0001/Odemo", Packet(1), test.Log1);
        Send(test, "esp32_3E0001/Odemo", Packet(5), test.Log1);

        // A second Start is expected to reset the counts and the log, so packet 2 after packet 5
        // does not count as a gap.
        Program.Type_Line(test, "Start_But");
        Assert.Equal("Total:0 Lost:0", Text_Of(test.Status1));
        Assert.Equal("Log:", Text_Of(test.Log_Txt));
        Send(test, "esp32_3E0001/Odemo", Packet(2), test.Log1);
        Assert.Equal("Total:1 Lost:0", Text_Of(test.Status1));
    }

    [Fact]
    public void An_ID_Changed_During_A_Test_Is_Subscribed_A_Second_Later_And_The_Old_One_No_Longer_Counts()
    {
        mqttTest test = Started_Test("3f0001");
        Send(test, "esp32_3F0001/Odemo", Packet(1), test.Log1);

        Program.Type_Line(test, "ID1_Input 3f0002");
        // The 1500 ms let a delayed subscription come due through RunDueInvokes. After that, only
        // the publish to the new ID should add to Total.
        Run_Frames(test, () => false, 1500);
        Publish("esp32_3F0001/Odemo", Packet(2));
        Send(test, "esp8266_3F0002/Odemo", "esp8266 demo packet 2", test.Log1);
        Assert.Equal("Total:2 Lost:0", Text_Of(test.Status1));

        Program.Type_Line(test, "ID1_Input abcde");
        // Clearing the ID and waiting 1200 ms is expected to drop the 3F0002 subscription, so the
        // later publish never reaches the RX line.
        Run_Frames(test, () => false, 1200);
        Publish("esp8266_3F0002/Odemo", "esp8266 demo packet 3");
        Run_Frames(test, () => false, 500);
        Assert.Equal("RX:", Text_Of(test.Log1));
    }
}
