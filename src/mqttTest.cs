/*
 * Watches up to ten devices over MQTT and counts gaps in the sequence of their messages, showing
 * the results in Unity UI text fields. Start reads a stored broker choice, connects ten clients to
 * that broker, then loads six hex digits per slot from PlayerPrefs and fills the input fields.
 * Start_But resets the counters and subscribes each slot that has a non-zero ID to two topics
 * built from that ID, and Stop_But unsubscribes them. Each client's receive handler checks the
 * last character of every payload against the one before and records losses in its slot's fields.
 * Update copies those fields into the UI once per frame whenever a slot's flag is set.
 */
using System;
using System.Text;
using System.Net;
using UnityEngine;
using UnityEngine.UI;
using uPLibrary.Networking.M2Mqtt;
using uPLibrary.Networking.M2Mqtt.Messages;

/// <summary>
/// Slot state lives in parallel fields named by slot digit 1 to 9, with A for the tenth. One digit
/// ties together a client, an input field, an RX label, a status label, a receive handler,
/// counters, a pending log and six ID digits. Get_ID_String and the other switch-based helpers
/// number slot A as 10.
/// </summary>
public class mqttTest : MonoBehaviour
{
    /// <summary>
    /// True between Start_But and Stop_But. D1_Register returns without subscribing while it is
    /// false, so the delayed re-registrations scheduled by the ID editors do nothing while the test
    /// is stopped.
    /// </summary>
    public bool start_test;
    /// <summary>
    /// Panel that holds the shared log. Start hides it, and Log_Open_But and Log_Close_But show or
    /// hide it.
    /// </summary>
    public GameObject LogObj;
    /// <summary>
    /// Its Text component is cached in logtext by Start and receives the appended loss entries.
    /// </summary>
    public GameObject Log_Txt;
    /// <summary>
    /// Status line that shows the server-switch messages and the start and stop messages.
    /// </summary>
    public GameObject system_msg;
    /// <summary>
    /// The two server buttons show the stored broker choice by swapping their Image sprite between
    /// select and unselect.
    /// </summary>
    public Button SeldebexServer;
    public Button LocalServer;
    public Sprite select;
    public Sprite unselect;

    /// <summary>
    /// Client for slot 1. All ten clients connect to the same broker and each has its own receive
    /// handler, so a slot's messages change only that slot's fields.
    /// </summary>
    private MqttClient client;

    /// <summary>
    /// Input field for slot 1's six-character ID. ID1_EndEditBut reads it and Redraw_Input rewrites
    /// it.
    /// </summary>
    public GameObject ID1_Input;
    /// <summary>
    /// Shows "RX:" followed by the last payload received on slot 1.
    /// </summary>
    public GameObject Log1;
    /// <summary>
    /// Shows slot 1's totals and losses, or the message about the required ID length.
    /// </summary>
    public GameObject Status1;
    /// <summary>
    /// Client for slot 2. The fields after it are slot 2's input field and labels, and the same
    /// layout repeats through clientA and slot A.
    /// </summary>
    private MqttClient client2;

    public GameObject ID2_Input;
    public GameObject Log2;
    public GameObject Status2;
    private MqttClient client3;

    public GameObject ID3_Input;
    public GameObject Log3;
    public GameObject Status3;
    private MqttClient client4;

    public GameObject ID4_Input;
    public GameObject Log4;
    public GameObject Status4;
    private MqttClient client5;

    public GameObject ID5_Input;
    public GameObject Log5;
    public GameObject Status5;
    private MqttClient client6;

    public GameObject ID6_Input;
    public GameObject Log6;
    public GameObject Status6;
    private MqttClient client7;

    public GameObject ID7_Input;
    public GameObject Log7;
    public GameObject Status7;
    private MqttClient client8;

    public GameObject ID8_Input;
    public GameObject Log8;
    public GameObject Status8;
    private MqttClient client9;

    public GameObject ID9_Input;
    public GameObject Log9;
    public GameObject Status9;
    private MqttClient clientA;

    public GameObject IDA_Input;
    public GameObject LogA;
    public GameObject StatusA;


    //1
    private bool D1_update_flg = false;
    /// <summary>
    /// Number of messages received on slot 1 since the last Start_But, counting every payload
    /// whether in sequence or not. A value of zero also means the next message only seeds D1_buffer
    /// and is not checked. The flag just above is set by the handler and cleared by Update.
    /// </summary>
    int D1_counter = 0;
    /// <summary>
    /// Character code of the last accepted trailing character. For example, after a payload ending
    /// in '4' it holds 52, and the next payload is in sequence if it ends in '5' (53).
    /// </summary>
    int D1_buffer = 0;
    /// <summary>
    /// Number of out-of-sequence payloads on slot 1 that were longer than 17 characters. Start_But
    /// sets it back to zero.
    /// </summary>
    int D1_lost = 0;
    /// <summary>
    /// Last payload on slot 1, decoded as UTF-8 and shown by Update in Log1.
    /// </summary>
    string D1_message = string.Empty;

    /// <summary>
    /// Six digit values, each from 0 to 15, that form slot 1's ID. When all six are zero the slot
    /// counts as empty, so it is neither subscribed nor shown, and an ID typed as "000000" is
    /// treated the same way.
    /// </summary>
    int ID10 = 0;
    int ID11 = 0;
    int ID12 = 0;
    int ID13 = 0;
    int ID14 = 0;
    int ID15 = 0;

    //2
    bool D2_update_flg = false;
    /// <summary>
    /// Slot 2's copies of the slot 1 counters. Slots 3 to 9 and A follow the same pattern.
    /// </summary>
    int D2_counter = 0;
    int D2_buffer = 0;
    int D2_lost = 0;
    string D2_message = string.Empty;

    /// <summary>
    /// The six hex digit values of slot 2's ID. All six at zero means the slot is empty.
    /// </summary>
    int ID20 = 0;
    int ID21 = 0;
    int ID22 = 0;
    int ID23 = 0;
    int ID24 = 0;
    int ID25 = 0;

    //3
    bool D3_update_flg = false;
    /// <summary>
    /// Slot 3's counters, written by client_MqttMsgPublishReceived3 and read by Update.
    /// </summary>
    int D3_counter = 0;
    int D3_buffer = 0;
    int D3_lost = 0;
    string D3_message = string.Empty;

    int ID30 = 0;
    int ID31 = 0;
    int ID32 = 0;
    int ID33 = 0;
    int ID34 = 0;
    int ID35 = 0;

    //4
    bool D4_update_flg = false;
    /// <summary>
    /// Slot 4's counters, reset by Start_But.
    /// </summary>
    int D4_counter = 0;
    int D4_buffer = 0;
    int D4_lost = 0;
    string D4_message = string.Empty;

    int ID40 = 0;
    int ID41 = 0;
    int ID42 = 0;
    int ID43 = 0;
    int ID44 = 0;
    int ID45 = 0;

    //5
    bool D5_update_flg = false;
    int D5_counter = 0;
    int D5_buffer = 0;
    int D5_lost = 0;
    string D5_message = string.Empty;

    int ID50 = 0;
    int ID51 = 0;
    int ID52 = 0;
    int ID53 = 0;
    int ID54 = 0;
    int ID55 = 0;

    //6
    bool D6_update_flg = false;
    int D6_counter = 0;
    int D6_buffer = 0;
    int D6_lost = 0;
    string D6_message = string.Empty;

    int ID60 = 0;
    int ID61 = 0;
    int ID62 = 0;
    int ID63 = 0;
    int ID64 = 0;
    int ID65 = 0;

    //7
    bool D7_update_flg = false;
    int D7_counter = 0;
    int D7_buffer = 0;
    int D7_lost = 0;
    string D7_message = string.Empty;

    int ID70 = 0;
    int ID71 = 0;
    int ID72 = 0;
    int ID73 = 0;
    int ID74 = 0;
    int ID75 = 0;

    //8
    bool D8_update_flg = false;
    int D8_counter = 0;
    int D8_buffer = 0;
    int D8_lost = 0;
    string D8_message = string.Empty;

    int ID80 = 0;
    int ID81 = 0;
    int ID82 = 0;
    int ID83 = 0;
    int ID84 = 0;
    int ID85 = 0;

    //9
    bool D9_update_flg = false;
    int D9_counter = 0;
    int D9_buffer = 0;
    int D9_lost = 0;
    string D9_message = string.Empty;

    int ID90 = 0;
    int ID91 = 0;
    int ID92 = 0;
    int ID93 = 0;
    int ID94 = 0;
    int ID95 = 0;

    //10
    bool DA_update_flg = false;
    /// <summary>
    /// Counters for the tenth slot, which the helpers number as 10.
    /// </summary>
    int DA_counter = 0;
    int DA_buffer = 0;
    int DA_lost = 0;
    string DA_message = string.Empty;

    /// <summary>
    /// ID digits of the tenth slot, stored under the PlayerPrefs keys "IDA0" to "IDA5".
    /// </summary>
    int IDA0 = 0;
    int IDA1 = 0;
    int IDA2 = 0;
    int IDA3 = 0;
    int IDA4 = 0;
    int IDA5 = 0;



    /// <summary>
    /// Text component of Log_Txt, cached by Start. Update appends loss entries to it, and Start_But
    /// resets it to "Log:".
    /// </summary>
    Text logtext;

    /// <summary>
    /// Loss entries from slot 1 that Update has not yet appended to logtext. It is empty when there
    /// is nothing new.
    /// </summary>
    string D1_log = string.Empty;
    string D2_log = string.Empty;
    string D3_log = string.Empty;
    string D4_log = string.Empty;
    string D5_log = string.Empty;
    string D6_log = string.Empty;
    string D7_log = string.Empty;
    string D8_log = string.Empty;
    string D9_log = string.Empty;
    string DA_log = string.Empty;

    /// <summary>
    /// A value of 1 selects Seldebex_Server_Adr and any other value selects Local_Server_Adr. Start
    /// replaces the inspector value with the stored choice.
    /// </summary>
    public int is_Seldebex_Server=1;
    /// <summary>
    /// The broker addresses that is_Seldebex_Server chooses between, set in the scene.
    /// </summary>
    public string Seldebex_Server_Adr = "203.0.113.10";
    /// <summary>
    /// Must be an IP address literal, because Start passes it to IPAddress.Parse, which throws a
    /// FormatException on a host name.
    /// </summary>
    public string Local_Server_Adr = "192.168.16.140";
    /// <summary>
    /// Address that Start picked from the two fields above. All ten clients connect to it.
    /// </summary>
    string Server_Adr = string.Empty;
// Use this for initialization
    void Start()
    {
        // The server choice is persisted as an int under the key "Game_HiScore", with 1 selecting
        // the first address. Seldebex_But and Local_But write the same key.
        is_Seldebex_Server = PlayerPrefs.GetInt("Game_HiScore", 1);
        // Clearing start_test here means no slot subscribes until Start_But is pressed.
        start_test = false;
        // The log panel starts hidden, and only Log_Open_But shows it.
        LogObj.gameObject.SetActive(false);
		
        // Must run before Update appends anything, because Update writes through logtext without a
        // null check.
        logtext = Log_Txt.GetComponent<Text>();
        logtext.text = "Log:";

        // Any stored value other than 1, including 0 from Local_But, selects the local address.
        if (is_Seldebex_Server == 1)
        {
            Server_Adr = Seldebex_Server_Adr;
        }
        else
        {
            Server_Adr = Local_Server_Adr;
        }
        Debug.Log("which server=" + is_Seldebex_Server);

        // Both branches build the same ten clients on port 1883 without TLS and with no
        // certificate. They differ only in which server button sprite is marked as selected.
        if (is_Seldebex_Server == 1)
        {
            client = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            client2 = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            client3 = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            client4 = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            client5 = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            client6 = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            client7 = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            client8 = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            client9 = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            clientA = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            LocalServer.GetComponent<Image>().sprite = unselect;
            SeldebexServer.GetComponent<Image>().sprite = select;
        }
        else
        {
            client = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            client2 = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            client3 = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            client4 = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            client5 = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            client6 = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            client7 = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            client8 = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            client9 = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            clientA = new MqttClient(IPAddress.Parse(Server_Adr), 1883, false, null);
            LocalServer.GetComponent<Image>().sprite = select;
            SeldebexServer.GetComponent<Image>().sprite = unselect;
        }

        // Each client gets its own handler, so a payload is checked only against its own slot's
        // sequence. The handlers are attached before Connect.
        client.MqttMsgPublishReceived += client_MqttMsgPublishReceived;
        client2.MqttMsgPublishReceived += client_MqttMsgPublishReceived2;
        client3.MqttMsgPublishReceived += client_MqttMsgPublishReceived3;
        client4.MqttMsgPublishReceived += client_MqttMsgPublishReceived4;
        client5.MqttMsgPublishReceived += client_MqttMsgPublishReceived5;
        client6.MqttMsgPublishReceived += client_MqttMsgPublishReceived6;
        client7.MqttMsgPublishReceived += client_MqttMsgPublishReceived7;
        client8.MqttMsgPublishReceived += client_MqttMsgPublishReceived8;
        client9.MqttMsgPublishReceived += client_MqttMsgPublishReceived9;
        clientA.MqttMsgPublishReceived += client_MqttMsgPublishReceivedA;
        // Each connection gets a fresh random GUID as its client id, so the ten connections never
        // share an id, and the ids change every time the app starts.
        string clientId = Guid.NewGuid().ToString();
        client.Connect(clientId);
        string clientId2 = Guid.NewGuid().ToString();
        client2.Connect(clientId2);
        string clientId3 = Guid.NewGuid().ToString();
        client3.Connect(clientId3);
        string clientId4 = Guid.NewGuid().ToString();
        client4.Connect(clientId4);
        string clientId5 = Guid.NewGuid().ToString();
        client5.Connect(clientId5);
        string clientId6 = Guid.NewGuid().ToString();
        client6.Connect(clientId6);
        string clientId7 = Guid.NewGuid().ToString();
        client7.Connect(clientId7);
        string clientId8 = Guid.NewGuid().ToString();
        client8.Connect(clientId8);
        string clientId9 = Guid.NewGuid().ToString();
        client9.Connect(clientId9);
        string clientIdA = Guid.NewGuid().ToString();
        clientA.Connect(clientIdA);



        // Get_Default must run before Redraw_Input, because Redraw_Input builds the field text
        // from the digits that Get_Default loads.
        Get_Default();
        Redraw_Input();
    }
    /// <summary>
    /// Stores the choice and updates the sprites only. The open connections stay on the current
    /// broker until the program is restarted, which the message asks the user to do.
    /// </summary>
    public void Seldebex_But()
    {
        system_msg.GetComponent<Text>().text = "Switch to Seldebex Server\n, 請重啓這個程式!\n Please reopen!";
        // Same key that Start reads, and 1 selects Seldebex_Server_Adr.
        PlayerPrefs.SetInt("Game_HiScore", 1);
        LocalServer.GetComponent<Image>().sprite = unselect;
        SeldebexServer.GetComponent<Image>().sprite = select;
    }
    /// <summary>
    /// Stores 0 under the same key, which Start turns into Local_Server_Adr on the next launch. The
    /// live clients are left untouched.
    /// </summary>
    public void Local_But()
    {
        system_msg.GetComponent<Text>().text = "Switch to Local Server\n, 請重啓這個程式!\n Please reopen!";
        PlayerPrefs.SetInt("Game_HiScore", 0 );
        LocalServer.GetComponent<Image>().sprite = select;
        SeldebexServer.GetComponent<Image>().sprite = unselect;
    }
    /// <summary>
    /// Receives publishes for slot 1's topics. It stores the payload, checks its last character
    /// against D1_buffer, and on a gap in a payload longer than 17 characters counts a loss and
    /// queues two log lines. It changes no UI itself and leaves the drawing to Update through
    /// D1_update_flg.
    /// </summary>
    void client_MqttMsgPublishReceived(object sender, uPLibrary.Networking.M2Mqtt.Messages.MqttMsgPublishEventArgs e)
    {
        // The payload must be at least one character long, because its last character is read
        // next.
        D1_message = Encoding.UTF8.GetString(e.Message);
        // D1_log is cleared only once Update has drawn the last message, so a loss entry that
        // Update has not yet appended is kept and a later message in the same frame adds to it.
        if (!D1_update_flg) D1_log = string.Empty;
        // The first message after a reset only seeds the buffer, so it can never count as a loss.
        if (D1_counter == 0) D1_buffer = D1_message[D1_message.Length - 1];
        else
        {
            // Compares character codes. With a buffer of 52 ('4'), a payload ending in '5' (53) is
            // in sequence.
            if (D1_message[D1_message.Length - 1] == (D1_buffer + 1))
            {
                D1_buffer = D1_message[D1_message.Length - 1];
            }
            else if ((D1_message[D1_message.Length - 1] == '0') && (D1_buffer == '9'))
            {
                // Wraps '9' to '0', so trailing digits that cycle 0 through 9 stay in sequence
                // across the rollover.
                D1_buffer = D1_message[D1_message.Length - 1];
            }
            else
            {
                // Out-of-sequence payloads of 17 characters or fewer are ignored. They count no
                // loss and leave the buffer unchanged, so the next payload is still compared
                // against the last accepted one.
                if (D1_message.Length > 17)
                {
                    // Re-seeds from the out-of-sequence payload so one gap counts once. For
                    // example, after "...3" then "...6", a following "...7" is in sequence again.
                    D1_buffer = D1_message[D1_message.Length - 1];
                    D1_lost++;
                    // The entry names the slot by its ID string, and the payload that broke the
                    // sequence follows on its own line.
                    D1_log += "\n" + Get_ID_String(1) + " data lost";
                    D1_log += "\n" + D1_message;
                }
            }
        }
        // Marks the slot for Update to redraw. D1_counter counts this message whether or not it
        // was in sequence.
        D1_update_flg = true;
        D1_counter++;
    }
    /// <summary>
    /// Same sequence check as the slot 1 handler, but it writes only slot 2's fields and names slot
    /// 2's ID in its log entries.
    /// </summary>
    void client_MqttMsgPublishReceived2(object sender, uPLibrary.Networking.M2Mqtt.Messages.MqttMsgPublishEventArgs e)
    {
        D2_message = Encoding.UTF8.GetString(e.Message);
        // Keeps entries that Update has not yet drawn, and clears entries that were already
        // appended.
        if (!D2_update_flg) D2_log = string.Empty;
        if (D2_counter == 0) D2_buffer = D2_message[D2_message.Length - 1];
        else
        {
            if (D2_message[D2_message.Length - 1] == (D2_buffer + 1))
            {
                D2_buffer = D2_message[D2_message.Length - 1];
            }
            else if ((D2_message[D2_message.Length - 1] == '0') && (D2_buffer == '9'))
            {
                D2_buffer = D2_message[D2_message.Length - 1];
            }
            else
            {
                // Short out-of-sequence payloads on slot 2 are ignored, and its buffer keeps the
                // last accepted character.
                if (D2_message.Length > 17)
                {
                    D2_buffer = D2_message[D2_message.Length - 1];
                    D2_lost++;
                    D2_log += "\n" + Get_ID_String(2) + " data lost";
                    D2_log += "\n" + D2_message;
                }
            }
        }
        D2_update_flg = true;
        D2_counter++;
    }
    /// <summary>
    /// Slot 3's copy of the sequence check, fed only by client3.
    /// </summary>
    void client_MqttMsgPublishReceived3(object sender, uPLibrary.Networking.M2Mqtt.Messages.MqttMsgPublishEventArgs e)
    {
        D3_message = Encoding.UTF8.GetString(e.Message);
        if (!D3_update_flg) D3_log = string.Empty;
        if (D3_counter == 0) D3_buffer = D3_message[D3_message.Length - 1];
        else
        {
            if (D3_message[D3_message.Length - 1] == (D3_buffer + 1))
            {
                D3_buffer = D3_message[D3_message.Length - 1];
            }
            else if ((D3_message[D3_message.Length - 1] == '0') && (D3_buffer == '9'))
            {
                D3_buffer = D3_message[D3_message.Length - 1];
            }
            else
            {
                // Only payloads longer than 17 characters count as lost on slot 3.
                if (D3_message.Length > 17)
                {
                    D3_buffer = D3_message[D3_message.Length - 1];
                    D3_lost++;
                    D3_log += "\n" + Get_ID_String(3) + " data lost";
                    D3_log += "\n" + D3_message;
                }
            }
        }
        D3_update_flg = true;
        D3_counter++;
    }
    /// <summary>
    /// Slot 4's copy of the sequence check, fed only by client4.
    /// </summary>
    void client_MqttMsgPublishReceived4(object sender, uPLibrary.Networking.M2Mqtt.Messages.MqttMsgPublishEventArgs e)
    {
        D4_message = Encoding.UTF8.GetString(e.Message);
        if (!D4_update_flg) D4_log = string.Empty;
        if (D4_counter == 0) D4_buffer = D4_message[D4_message.Length - 1];
        else
        {
            if (D4_message[D4_message.Length - 1] == (D4_buffer + 1))
            {
                D4_buffer = D4_message[D4_message.Length - 1];
            }
            else if ((D4_message[D4_message.Length - 1] == '0') && (D4_buffer == '9'))
            {
                D4_buffer = D4_message[D4_message.Length - 1];
            }
            else
            {
                if (D4_message.Length > 17)
                {
                    D4_buffer = D4_message[D4_message.Length - 1];
                    // Each gap on slot 4 adds one to D4_lost, however many values it skipped: a
                    // jump from '2' to '7' still counts 1.
                    D4_lost++;
                    D4_log += "\n" + Get_ID_String(4) + " data lost";
                    D4_log += "\n" + D4_message;
                }
            }
        }
        D4_update_flg = true;
        D4_counter++;
    }
    /// <summary>
    /// Slot 5's copy of the sequence check, fed only by client5.
    /// </summary>
    void client_MqttMsgPublishReceived5(object sender, uPLibrary.Networking.M2Mqtt.Messages.MqttMsgPublishEventArgs e)
    {
        D5_message = Encoding.UTF8.GetString(e.Message);
        if (!D5_update_flg) D5_log = string.Empty;
        if (D5_counter == 0) D5_buffer = D5_message[D5_message.Length - 1];
        else
        {
            if (D5_message[D5_message.Length - 1] == (D5_buffer + 1))
            {
                D5_buffer = D5_message[D5_message.Length - 1];
            }
            else if ((D5_message[D5_message.Length - 1] == '0') && (D5_buffer == '9'))
            {
                D5_buffer = D5_message[D5_message.Length - 1];
            }
            else
            {
                if (D5_message.Length > 17)
                {
                    D5_buffer = D5_message[D5_message.Length - 1];
                    D5_lost++;
                    D5_log += "\n" + Get_ID_String(5) + " data lost";
                    D5_log += "\n" + D5_message;
                }
            }
        }
        D5_update_flg = true;
        D5_counter++;
    }
    /// <summary>
    /// Slot 6's copy of the sequence check, fed only by client6.
    /// </summary>
    void client_MqttMsgPublishReceived6(object sender, uPLibrary.Networking.M2Mqtt.Messages.MqttMsgPublishEventArgs e)
    {
        D6_message = Encoding.UTF8.GetString(e.Message);
        if (!D6_update_flg) D6_log = string.Empty;
        if (D6_counter == 0) D6_buffer = D6_message[D6_message.Length - 1];
        else
        {
            if (D6_message[D6_message.Length - 1] == (D6_buffer + 1))
            {
                D6_buffer = D6_message[D6_message.Length - 1];
            }
            else if ((D6_message[D6_message.Length - 1] == '0') && (D6_buffer == '9'))
            {
                D6_buffer = D6_message[D6_message.Length - 1];
            }
            else
            {
                if (D6_message.Length > 17)
                {
                    D6_buffer = D6_message[D6_message.Length - 1];
                    D6_lost++;
                    D6_log += "\n" + Get_ID_String(6) + " data lost";
                    D6_log += "\n" + D6_message;
                }
            }
        }
        D6_update_flg = true;
        D6_counter++;
    }
    /// <summary>
    /// Slot 7's copy of the sequence check, fed only by client7.
    /// </summary>
    void client_MqttMsgPublishReceived7(object sender, uPLibrary.Networking.M2Mqtt.Messages.MqttMsgPublishEventArgs e)
    {
        D7_message = Encoding.UTF8.GetString(e.Message);
        if (!D7_update_flg) D7_log = string.Empty;
        if (D7_counter == 0) D7_buffer = D7_message[D7_message.Length - 1];
        else
        {
            if (D7_message[D7_message.Length - 1] == (D7_buffer + 1))
            {
                D7_buffer = D7_message[D7_message.Length - 1];
            }
            else if ((D7_message[D7_message.Length - 1] == '0') && (D7_buffer == '9'))
            {
                D7_buffer = D7_message[D7_message.Length - 1];
            }
            else
            {
                if (D7_message.Length > 17)
                {
                    D7_buffer = D7_message[D7_message.Length - 1];
                    D7_lost++;
                    D7_log += "\n" + Get_ID_String(7) + " data lost";
                    D7_log += "\n" + D7_message;
                }
            }
        }
        D7_update_flg = true;
        D7_counter++;
    }
    /// <summary>
    /// Slot 8's copy of the sequence check, fed only by client8.
    /// </summary>
    void client_MqttMsgPublishReceived8(object sender, uPLibrary.Networking.M2Mqtt.Messages.MqttMsgPublishEventArgs e)
    {
        D8_message = Encoding.UTF8.GetString(e.Message);
        if (!D8_update_flg) D8_log = string.Empty;
        if (D8_counter == 0) D8_buffer = D8_message[D8_message.Length - 1];
        else
        {
            if (D8_message[D8_message.Length - 1] == (D8_buffer + 1))
            {
                D8_buffer = D8_message[D8_message.Length - 1];
            }
            else if ((D8_message[D8_message.Length - 1] == '0') && (D8_buffer == '9'))
            {
                D8_buffer = D8_message[D8_message.Length - 1];
            }
            else
            {
                if (D8_message.Length > 17)
                {
                    D8_buffer = D8_message[D8_message.Length - 1];
                    D8_lost++;
                    D8_log += "\n" + Get_ID_String(8) + " data lost";
                    D8_log += "\n" + D8_message;
                }
            }
        }
        D8_update_flg = true;
        D8_counter++;
    }
    /// <summary>
    /// Slot 9's copy of the sequence check, fed only by client9.
    /// </summary>
    void client_MqttMsgPublishReceived9(object sender, uPLibrary.Networking.M2Mqtt.Messages.MqttMsgPublishEventArgs e)
    {
        D9_message = Encoding.UTF8.GetString(e.Message);
        if (!D9_update_flg) D9_log = string.Empty;
        if (D9_counter == 0) D9_buffer = D9_message[D9_message.Length - 1];
        else
        {
            if (D9_message[D9_message.Length - 1] == (D9_buffer + 1))
            {
                D9_buffer = D9_message[D9_message.Length - 1];
            }
            else if ((D9_message[D9_message.Length - 1] == '0') && (D9_buffer == '9'))
            {
                D9_buffer = D9_message[D9_message.Length - 1];
            }
            else
            {
                if (D9_message.Length > 17)
                {
                    D9_buffer = D9_message[D9_message.Length - 1];
                    D9_lost++;
                    D9_log += "\n" + Get_ID_String(9) + " data lost";
                    D9_log += "\n" + D9_message;
                }
            }
        }
        D9_update_flg = true;
        D9_counter++;
    }
    /// <summary>
    /// Sequence check for the tenth slot, fed by clientA. Its log entries name the ID through
    /// Get_ID_String(10).
    /// </summary>
    void client_MqttMsgPublishReceivedA(object sender, uPLibrary.Networking.M2Mqtt.Messages.MqttMsgPublishEventArgs e)
    {
        DA_message = Encoding.UTF8.GetString(e.Message);
        if (!DA_update_flg) DA_log = string.Empty;
        if (DA_counter == 0) DA_buffer = DA_message[DA_message.Length - 1];
        else
        {
            if (DA_message[DA_message.Length - 1] == (DA_buffer + 1))
            {
                DA_buffer = DA_message[DA_message.Length - 1];
            }
            else if ((DA_message[DA_message.Length - 1] == '0') && (DA_buffer == '9'))
            {
                DA_buffer = DA_message[DA_message.Length - 1];
            }
            else
            {
                if (DA_message.Length > 17)
                {
                    DA_buffer = DA_message[DA_message.Length - 1];
                    DA_lost++;
                    DA_log += "\n" + Get_ID_String(10) + " data lost";
                    DA_log += "\n" + DA_message;
                }
            }
        }
        DA_update_flg = true;
        DA_counter++;
    }
    /// <summary>
    /// Runs every frame and is the only place the RX, status and log texts change in response to
    /// messages. Each slot is drawn on its own, only when its flag is set.
    /// </summary>
    void Update()
    {
        if (D1_update_flg)
        {
            // The flag is cleared before drawing. A message that arrives after this sets it again
            // and is drawn in a later frame.
            D1_update_flg = false;
            Log1.GetComponent<Text>().text = "RX:" + D1_message;
            // The total includes every payload on the slot, including short out-of-sequence ones
            // that were not counted as lost.
            Status1.GetComponent<Text>().text = "Total:" + D1_counter + " Lost:" + D1_lost;
            // D1_log is either empty or holds at least one full entry, so the length test only
            // skips the empty case. The log is not cleared here, but because the flag is now false
            // the handler clears it on the next message, so each entry is appended once.
            if (D1_log.Length > 3) logtext.text = logtext.text + D1_log;
        }
        if (D2_update_flg)
        {
            D2_update_flg = false;
            Log2.GetComponent<Text>().text = "RX:" + D2_message;
            Status2.GetComponent<Text>().text = "Total:" + D2_counter + " Lost:" + D2_lost;
            // Slot 2's pending entries are appended after slot 1's in the same frame, so the
            // shared log groups entries by slot within a frame.
            if (D2_log.Length > 3) logtext.text = logtext.text + D2_log;
        }
        if (D3_update_flg)
        {
            D3_update_flg = false;
            Log3.GetComponent<Text>().text = "RX:" + D3_message;
            Status3.GetComponent<Text>().text = "Total:" + D3_counter + " Lost:" + D3_lost;
            if (D3_log.Length > 3) logtext.text = logtext.text + D3_log;
        }
        if (D4_update_flg)
        {
            D4_update_flg = false;
            Log4.GetComponent<Text>().text = "RX:" + D4_message;
            Status4.GetComponent<Text>().text = "Total:" + D4_counter + " Lost:" + D4_lost;
            if (D4_log.Length > 3) logtext.text = logtext.text + D4_log;
        }
        if (D5_update_flg)
        {
            D5_update_flg = false;
            Log5.GetComponent<Text>().text = "RX:" + D5_message;
            Status5.GetComponent<Text>().text = "Total:" + D5_counter + " Lost:" + D5_lost;
            if (D5_log.Length > 3) logtext.text = logtext.text + D5_log;
        }
        if (D6_update_flg)
        {
            D6_update_flg = false;
            Log6.GetComponent<Text>().text = "RX:" + D6_message;
            Status6.GetComponent<Text>().text = "Total:" + D6_counter + " Lost:" + D6_lost;
            if (D6_log.Length > 3) logtext.text = logtext.text + D6_log;
        }
        if (D7_update_flg)
        {
            D7_update_flg = false;
            Log7.GetComponent<Text>().text = "RX:" + D7_message;
            Status7.GetComponent<Text>().text = "Total:" + D7_counter + " Lost:" + D7_lost;
            if (D7_log.Length > 3) logtext.text = logtext.text + D7_log;
        }
        if (D8_update_flg)
        {
            D8_update_flg = false;
            Log8.GetComponent<Text>().text = "RX:" + D8_message;
            Status8.GetComponent<Text>().text = "Total:" + D8_counter + " Lost:" + D8_lost;
            if (D8_log.Length > 3) logtext.text = logtext.text + D8_log;
        }
        if (D9_update_flg)
        {
            D9_update_flg = false;
            Log9.GetComponent<Text>().text = "RX:" + D9_message;
            Status9.GetComponent<Text>().text = "Total:" + D9_counter + " Lost:" + D9_lost;
            if (D9_log.Length > 3) logtext.text = logtext.text + D9_log;
        }
        if (DA_update_flg)
        {
            DA_update_flg = false;
            LogA.GetComponent<Text>().text = "RX:" + DA_message;
            StatusA.GetComponent<Text>().text = "Total:" + DA_counter + " Lost:" + DA_lost;
            // The tenth slot's entries are the last added in a frame.
            if (DA_log.Length > 3) logtext.text = logtext.text + DA_log;
        }

    }
    /// <summary>
    /// Only hides the log panel. Its text keeps growing while hidden.
    /// </summary>
    public void Log_Close_But()
    {
        LogObj.gameObject.SetActive(false);
        Debug.Log("Log_Close_But");
    }
    public void Log_Open_But()
    {
        // Shows the log panel, which Start hides at launch.
        LogObj.gameObject.SetActive(true);
    }
    /// <summary>
    /// Starts a test run. start_test must be true before D1_Register runs, because D1_Register
    /// returns early otherwise.
    /// </summary>
    public void Start_But()
    {
        start_test = true;

        system_msg.GetComponent<Text>().text = "Test started";

        // Discards the log from any earlier run.
        logtext.text = "Log:";

        // Dropping pending flags cancels draws for messages received before the reset. Because the
        // flags are false, each slot's next message also clears its old D?_log.
        D1_update_flg = false;
        D2_update_flg = false;
        D3_update_flg = false;
        D4_update_flg = false;
        D5_update_flg = false;
        D6_update_flg = false;
        D7_update_flg = false;
        D8_update_flg = false;
        D9_update_flg = false;
        DA_update_flg = false;
			
        // With the counters at zero, each slot's next message re-seeds its buffer instead of being
        // checked against the previous run.
        D1_counter = 0;
        D2_counter = 0;
        D3_counter = 0;
        D4_counter = 0;
        D5_counter = 0;
        D6_counter = 0;
        D7_counter = 0;
        D8_counter = 0;
        D9_counter = 0;
        DA_counter = 0;
			
        D1_lost = 0;
        D2_lost = 0;
        D3_lost = 0;
        D4_lost = 0;
        D5_lost = 0;
        D6_lost = 0;
        D7_lost = 0;
        D8_lost = 0;
        D9_lost = 0;
        DA_lost = 0;

        // Every status label now reads "Total:0 Lost:0".
        Status1.GetComponent<Text>().text = "Total:" + D1_counter + " Lost:" + D1_lost;
        Status2.GetComponent<Text>().text = "Total:" + D2_counter + " Lost:" + D2_lost;
        Status3.GetComponent<Text>().text = "Total:" + D3_counter + " Lost:" + D3_lost;
        Status4.GetComponent<Text>().text = "Total:" + D4_counter + " Lost:" + D4_lost;
        Status5.GetComponent<Text>().text = "Total:" + D5_counter + " Lost:" + D5_lost;
        Status6.GetComponent<Text>().text = "Total:" + D6_counter + " Lost:" + D6_lost;
        Status7.GetComponent<Text>().text = "Total:" + D7_counter + " Lost:" + D7_lost;
        Status8.GetComponent<Text>().text = "Total:" + D8_counter + " Lost:" + D8_lost;
        Status9.GetComponent<Text>().text = "Total:" + D9_counter + " Lost:" + D9_lost;
        StatusA.GetComponent<Text>().text = "Total:" + DA_counter + " Lost:" + DA_lost;

        // Subscribes every slot that has a non-zero ID, not only slot 1.
        D1_Register();

    }
    /// <summary>
    /// Ends the run. The counters and labels are kept, so the results stay on screen until the next
    /// Start_But.
    /// </summary>
    public void Stop_But()
    {
        start_test = false;
        system_msg.GetComponent<Text>().text = "Test stoped";

        // Unsubscribes both topics of all ten slots, including slots with no ID, whose topics are
        // built from "000000".
        D1_UnRegister();
    }
    /// <summary>
    /// Subscribes each slot that has a non-zero ID on its own client. Start_But calls it, and the
    /// ID editors call it by name through Invoke, so renaming it requires updating those string
    /// arguments.
    /// </summary>
    void D1_Register()
    {
        if (!start_test) return;
        // An all-zero ID marks an empty slot, so nothing is subscribed for it.
        if ((ID10 == 0) && (ID11 == 0) && (ID12 == 0) && (ID13 == 0) && (ID14 == 0) && (ID15 == 0))
        {
        }
        else
        {
            // With ID digits 1,10,2,11,3,12 the topic is "esp32_1A2B3C/Odemo", subscribed at QoS 2
            // (exactly once).
            client.Subscribe(new string[] { "esp32_" + Get_ID_String(1) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
            // Both device topics feed the same client and handler, so their payloads share one
            // counter and one sequence check.
            client.Subscribe(new string[] { "esp8266_" + Get_ID_String(1) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
        }

        if ((ID20 == 0) && (ID21 == 0) && (ID22 == 0) && (ID23 == 0) && (ID24 == 0) && (ID25 == 0))
        {
        }
        else
        {
            // Slot 2's topics go to client2, so its messages reach only the slot 2 handler.
            client2.Subscribe(new string[] { "esp32_" + Get_ID_String(2) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
            client2.Subscribe(new string[] { "esp8266_" + Get_ID_String(2) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
        }

        if ((ID30 == 0) && (ID31 == 0) && (ID32 == 0) && (ID33 == 0) && (ID34 == 0) && (ID35 == 0))
        {
        }
        else
        {
            client3.Subscribe(new string[] { "esp32_" + Get_ID_String(3) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
            client3.Subscribe(new string[] { "esp8266_" + Get_ID_String(3) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
        }

        if ((ID40 == 0) && (ID41 == 0) && (ID42 == 0) && (ID43 == 0) && (ID44 == 0) && (ID45 == 0))
        {
        }
        else
        {
            client4.Subscribe(new string[] { "esp32_" + Get_ID_String(4) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
            client4.Subscribe(new string[] { "esp8266_" + Get_ID_String(4) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
        }

        if ((ID50 == 0) && (ID51 == 0) && (ID52 == 0) && (ID53 == 0) && (ID54 == 0) && (ID55 == 0))
        {
        }
        else
        {
            client5.Subscribe(new string[] { "esp32_" + Get_ID_String(5) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
            client5.Subscribe(new string[] { "esp8266_" + Get_ID_String(5) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
        }

        if ((ID60 == 0) && (ID61 == 0) && (ID62 == 0) && (ID63 == 0) && (ID64 == 0) && (ID65 == 0))
        {
        }
        else
        {
            client6.Subscribe(new string[] { "esp32_" + Get_ID_String(6) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
            client6.Subscribe(new string[] { "esp8266_" + Get_ID_String(6) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
        }

        if ((ID70 == 0) && (ID71 == 0) && (ID72 == 0) && (ID73 == 0) && (ID74 == 0) && (ID75 == 0))
        {
        }
        else
        {
            client7.Subscribe(new string[] { "esp32_" + Get_ID_String(7) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
            client7.Subscribe(new string[] { "esp8266_" + Get_ID_String(7) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
        }

        if ((ID80 == 0) && (ID81 == 0) && (ID82 == 0) && (ID83 == 0) && (ID84 == 0) && (ID85 == 0))
        {
        }
        else
        {
            client8.Subscribe(new string[] { "esp32_" + Get_ID_String(8) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
            client8.Subscribe(new string[] { "esp8266_" + Get_ID_String(8) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
        }

        if ((ID90 == 0) && (ID91 == 0) && (ID92 == 0) && (ID93 == 0) && (ID94 == 0) && (ID95 == 0))
        {
        }
        else
        {
            client9.Subscribe(new string[] { "esp32_" + Get_ID_String(9) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
            client9.Subscribe(new string[] { "esp8266_" + Get_ID_String(9) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
        }

        if ((IDA0 == 0) && (IDA1 == 0) && (IDA2 == 0) && (IDA3 == 0) && (IDA4 == 0) && (IDA5 == 0))
        {
        }
        else
        {
            // The tenth slot's topics use Get_ID_String(10) and clientA.
            clientA.Subscribe(new string[] { "esp32_" + Get_ID_String(10) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
            clientA.Subscribe(new string[] { "esp8266_" + Get_ID_String(10) + "/Odemo" }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
        }
    }
    /// <summary>
    /// Builds the topics from the current digits, so callers must run it before changing them, or
    /// the old subscriptions stay in place.
    /// </summary>
    void D1_UnRegister()
    {
        // Slot 1's two topics are removed even when the slot is empty.
        client.Unsubscribe(new string[] { "esp32_" + Get_ID_String(1) + "/Odemo" });
        client.Unsubscribe(new string[] { "esp8266_" + Get_ID_String(1) + "/Odemo" });

        client2.Unsubscribe(new string[] { "esp32_" + Get_ID_String(2) + "/Odemo" });
        client2.Unsubscribe(new string[] { "esp8266_" + Get_ID_String(2) + "/Odemo" });

        client3.Unsubscribe(new string[] { "esp32_" + Get_ID_String(3) + "/Odemo" });
        client3.Unsubscribe(new string[] { "esp8266_" + Get_ID_String(3) + "/Odemo" });

        client4.Unsubscribe(new string[] { "esp32_" + Get_ID_String(4) + "/Odemo" });
        client4.Unsubscribe(new string[] { "esp8266_" + Get_ID_String(4) + "/Odemo" });

        client5.Unsubscribe(new string[] { "esp32_" + Get_ID_String(5) + "/Odemo" });
        client5.Unsubscribe(new string[] { "esp8266_" + Get_ID_String(5) + "/Odemo" });

        client6.Unsubscribe(new string[] { "esp32_" + Get_ID_String(6) + "/Odemo" });
        client6.Unsubscribe(new string[] { "esp8266_" + Get_ID_String(6) + "/Odemo" });

        client7.Unsubscribe(new string[] { "esp32_" + Get_ID_String(7) + "/Odemo" });
        client7.Unsubscribe(new string[] { "esp8266_" + Get_ID_String(7) + "/Odemo" });

        client8.Unsubscribe(new string[] { "esp32_" + Get_ID_String(8) + "/Odemo" });
        client8.Unsubscribe(new string[] { "esp8266_" + Get_ID_String(8) + "/Odemo" });

        client9.Unsubscribe(new string[] { "esp32_" + Get_ID_String(9) + "/Odemo" });
        client9.Unsubscribe(new string[] { "esp8266_" + Get_ID_String(9) + "/Odemo" });

        clientA.Unsubscribe(new string[] { "esp32_" + Get_ID_String(10) + "/Odemo" });
        clientA.Unsubscribe(new string[] { "esp8266_" + Get_ID_String(10) + "/Odemo" });
    }
    /// <summary>
    /// Loads every slot's digits from keys made of "ID", the slot character and the position, for
    /// example "ID23" for slot 2's fourth digit. A missing key gives 0, so a slot never saved comes
    /// back empty.
    /// </summary>
    void Get_Default()
    {
        ID10 = PlayerPrefs.GetInt("ID10", 0);
        ID11 = PlayerPrefs.GetInt("ID11", 0);
        ID12 = PlayerPrefs.GetInt("ID12", 0);
        ID13 = PlayerPrefs.GetInt("ID13", 0);
        ID14 = PlayerPrefs.GetInt("ID14", 0);
        ID15 = PlayerPrefs.GetInt("ID15", 0);

        ID20 = PlayerPrefs.GetInt("ID20", 0);
        ID21 = PlayerPrefs.GetInt("ID21", 0);
        ID22 = PlayerPrefs.GetInt("ID22", 0);
        ID23 = PlayerPrefs.GetInt("ID23", 0);
        ID24 = PlayerPrefs.GetInt("ID24", 0);
        ID25 = PlayerPrefs.GetInt("ID25", 0);

        ID30 = PlayerPrefs.GetInt("ID30", 0);
        ID31 = PlayerPrefs.GetInt("ID31", 0);
        ID32 = PlayerPrefs.GetInt("ID32", 0);
        ID33 = PlayerPrefs.GetInt("ID33", 0);
        ID34 = PlayerPrefs.GetInt("ID34", 0);
        ID35 = PlayerPrefs.GetInt("ID35", 0);

        ID40 = PlayerPrefs.GetInt("ID40", 0);
        ID41 = PlayerPrefs.GetInt("ID41", 0);
        ID42 = PlayerPrefs.GetInt("ID42", 0);
        ID43 = PlayerPrefs.GetInt("ID43", 0);
        ID44 = PlayerPrefs.GetInt("ID44", 0);
        ID45 = PlayerPrefs.GetInt("ID45", 0);

        ID50 = PlayerPrefs.GetInt("ID50", 0);
        ID51 = PlayerPrefs.GetInt("ID51", 0);
        ID52 = PlayerPrefs.GetInt("ID52", 0);
        ID53 = PlayerPrefs.GetInt("ID53", 0);
        ID54 = PlayerPrefs.GetInt("ID54", 0);
        ID55 = PlayerPrefs.GetInt("ID55", 0);

        ID60 = PlayerPrefs.GetInt("ID60", 0);
        ID61 = PlayerPrefs.GetInt("ID61", 0);
        ID62 = PlayerPrefs.GetInt("ID62", 0);
        ID63 = PlayerPrefs.GetInt("ID63", 0);
        ID64 = PlayerPrefs.GetInt("ID64", 0);
        ID65 = PlayerPrefs.GetInt("ID65", 0);

        ID70 = PlayerPrefs.GetInt("ID70", 0);
        ID71 = PlayerPrefs.GetInt("ID71", 0);
        ID72 = PlayerPrefs.GetInt("ID72", 0);
        ID73 = PlayerPrefs.GetInt("ID73", 0);
        ID74 = PlayerPrefs.GetInt("ID74", 0);
        ID75 = PlayerPrefs.GetInt("ID75", 0);

        ID80 = PlayerPrefs.GetInt("ID80", 0);
        ID81 = PlayerPrefs.GetInt("ID81", 0);
        ID82 = PlayerPrefs.GetInt("ID82", 0);
        ID83 = PlayerPrefs.GetInt("ID83", 0);
        ID84 = PlayerPrefs.GetInt("ID84", 0);
        ID85 = PlayerPrefs.GetInt("ID85", 0);

        ID90 = PlayerPrefs.GetInt("ID90", 0);
        ID91 = PlayerPrefs.GetInt("ID91", 0);
        ID92 = PlayerPrefs.GetInt("ID92", 0);
        ID93 = PlayerPrefs.GetInt("ID93", 0);
        ID94 = PlayerPrefs.GetInt("ID94", 0);
        ID95 = PlayerPrefs.GetInt("ID95", 0);

        IDA0 = PlayerPrefs.GetInt("IDA0", 0);
        IDA1 = PlayerPrefs.GetInt("IDA1", 0);
        IDA2 = PlayerPrefs.GetInt("IDA2", 0);
        IDA3 = PlayerPrefs.GetInt("IDA3", 0);
        IDA4 = PlayerPrefs.GetInt("IDA4", 0);
        IDA5 = PlayerPrefs.GetInt("IDA5", 0);
    }
    /// <summary>
    /// Rewrites all ten slots, not only an edited one. Each field shows its ID rebuilt from the
    /// digits, so "ab12cd" comes back as "AB12CD". Each RX and status label is reset to its bare
    /// prefix.
    /// </summary>
    void Redraw_Input()
    {
        InputField temp = ID1_Input.GetComponent<InputField>();
        // An empty slot shows a blank field instead of "000000".
        if ((ID10 == 0) && (ID11 == 0) && (ID12 == 0) && (ID13 == 0) && (ID14 == 0) && (ID15 == 0))
        {
            temp.text = string.Empty;
        }
        else
        {
            temp.text = Get_ID_String(1);
        }
        // Clears the previous run's display for slot 1. Counters are left alone, so the next drawn
        // status still shows the running totals.
        Log1.GetComponent<Text>().text = "RX:";
        Status1.GetComponent<Text>().text = "Total:";

        temp = ID2_Input.GetComponent<InputField>();
        if ((ID20 == 0) && (ID21 == 0) && (ID22 == 0) && (ID23 == 0) && (ID24 == 0) && (ID25 == 0))
        {
            temp.text = string.Empty;
        }
        else
        {
            temp.text = Get_ID_String(2);
        }
        Log2.GetComponent<Text>().text = "RX:";
        Status2.GetComponent<Text>().text = "Total:";

        temp = ID3_Input.GetComponent<InputField>();
        if ((ID30 == 0) && (ID31 == 0) && (ID32 == 0) && (ID33 == 0) && (ID34 == 0) && (ID35 == 0))
        {
            temp.text = string.Empty;
        }
        else
        {
            temp.text = Get_ID_String(3);
        }
        Log3.GetComponent<Text>().text = "RX:";
        Status3.GetComponent<Text>().text = "Total:";

        temp = ID4_Input.GetComponent<InputField>();
        if ((ID40 == 0) && (ID41 == 0) && (ID42 == 0) && (ID43 == 0) && (ID44 == 0) && (ID45 == 0))
        {
            temp.text = string.Empty;
        }
        else
        {
            temp.text = Get_ID_String(4);
        }
        Log4.GetComponent<Text>().text = "RX:";
        Status4.GetComponent<Text>().text = "Total:";

        temp = ID5_Input.GetComponent<InputField>();
        if ((ID50 == 0) && (ID51 == 0) && (ID52 == 0) && (ID53 == 0) && (ID54 == 0) && (ID55 == 0))
        {
            temp.text = string.Empty;
        }
        else
        {
            temp.text = Get_ID_String(5);
        }
        Log5.GetComponent<Text>().text = "RX:";
        Status5.GetComponent<Text>().text = "Total:";

        temp = ID6_Input.GetComponent<InputField>();
        if ((ID60 == 0) && (ID61 == 0) && (ID62 == 0) && (ID63 == 0) && (ID64 == 0) && (ID65 == 0))
        {
            temp.text = string.Empty;
        }
        else
        {
            temp.text = Get_ID_String(6);
        }
        Log6.GetComponent<Text>().text = "RX:";
        Status6.GetComponent<Text>().text = "Total:";

        temp = ID7_Input.GetComponent<InputField>();
        if ((ID70 == 0) && (ID71 == 0) && (ID72 == 0) && (ID73 == 0) && (ID74 == 0) && (ID75 == 0))
        {
            temp.text = string.Empty;
        }
        else
        {
            temp.text = Get_ID_String(7);
        }
        Log7.GetComponent<Text>().text = "RX:";
        Status7.GetComponent<Text>().text = "Total:";

        temp = ID8_Input.GetComponent<InputField>();
        if ((ID80 == 0) && (ID81 == 0) && (ID82 == 0) && (ID83 == 0) && (ID84 == 0) && (ID85 == 0))
        {
            temp.text = string.Empty;
        }
        else
        {
            temp.text = Get_ID_String(8);
        }
        Log8.GetComponent<Text>().text = "RX:";
        Status8.GetComponent<Text>().text = "Total:";

        temp = ID9_Input.GetComponent<InputField>();
        if ((ID90 == 0) && (ID91 == 0) && (ID92 == 0) && (ID93 == 0) && (ID94 == 0) && (ID95 == 0))
        {
            temp.text = string.Empty;
        }
        else
        {
            temp.text = Get_ID_String(9);
        }
        Log9.GetComponent<Text>().text = "RX:";
        Status9.GetComponent<Text>().text = "Total:";

        // The tenth slot's field is filled from Get_ID_String(10).
        temp = IDA_Input.GetComponent<InputField>();
        if ((IDA0 == 0) && (IDA1 == 0) && (IDA2 == 0) && (IDA3 == 0) && (IDA4 == 0) && (IDA5 == 0))
        {
            temp.text = string.Empty;
        }
        else
        {
            temp.text = Get_ID_String(10);
        }
        LogA.GetComponent<Text>().text = "RX:";
        StatusA.GetComponent<Text>().text = "Total:";

    }

    /// <summary>
    /// Handles the end of editing for slot 1. It unsubscribes all slots, replaces or clears slot
    /// 1's digits, saves them, redraws every field, and re-subscribes a second later.
    /// </summary>
    public void ID1_EndEditBut()
    {
        InputField temp_InputField = ID1_Input.GetComponent<InputField>();
        string tempstring = temp_InputField.text;
        // Exactly six characters are required. Any other length, including an empty field, clears
        // the slot.
        if (tempstring.Length == 6)
        {
            // Must run before Get_ID_Pro, because it builds topics from the old digits.
            D1_UnRegister();
            // Characters that are not hex digits become 0, so "12G4zz" is stored as "120400".
            Get_ID_Pro(1, tempstring);
            string tempstring_ = "esp8266_" + Get_ID_String(1) + "/Odemo";
            // Logs one of the two new topics for checking in the console.
            Debug.Log("string=" + tempstring_);
            // Re-subscribes all slots after one second through MonoBehaviour.Invoke. It has no
            // effect unless a test is running.
            Invoke("D1_Register", 1f);
        }
        else
        {
            D1_UnRegister();
            // The all-zero digits make D1_Register skip this slot.
            Clear_ID_Pro(1);
            Invoke("D1_Register", 1f);
        }
        // Persists the new or cleared digits under the keys that Get_Default reads.
        Save_ID_Pro(1);
        // Resets every slot's RX and status labels, not only slot 1's.
        Redraw_Input();
        // Written after Redraw_Input, which would otherwise overwrite the message with "Total:".
        if (tempstring.Length != 6) Status1.GetComponent<Text>().text = "ID must 6 characters";

    }
    /// <summary>
    /// Same flow as ID1_EndEditBut, for slot 2 and its input field.
    /// </summary>
    public void ID2_EndEditBut()
    {
        InputField temp_InputField = ID2_Input.GetComponent<InputField>();
        string tempstring = temp_InputField.text;
        if (tempstring.Length == 6)
        {
            D1_UnRegister();
            Get_ID_Pro(2, tempstring);
            string tempstring_ = "esp8266_" + Get_ID_String(2) + "/Odemo";
            Debug.Log("string=" + tempstring_);
            Invoke("D1_Register", 1f);
        }
        else
        {
            D1_UnRegister();
            Clear_ID_Pro(2);
            Invoke("D1_Register", 1f);
        }
        Save_ID_Pro(2);
        Redraw_Input();
        // The length error replaces slot 2's status text after the redraw.
        if (tempstring.Length != 6) Status2.GetComponent<Text>().text = "ID must 6 characters";

    }
    /// <summary>
    /// Same flow as ID1_EndEditBut, for slot 3.
    /// </summary>
    public void ID3_EndEditBut()
    {
        InputField temp_InputField = ID3_Input.GetComponent<InputField>();
        string tempstring = temp_InputField.text;
        if (tempstring.Length == 6)
        {
            D1_UnRegister();
            Get_ID_Pro(3, tempstring);
            string tempstring_ = "esp8266_" + Get_ID_String(3) + "/Odemo";
            Debug.Log("string=" + tempstring_);
            Invoke("D1_Register", 1f);
        }
        else
        {
            D1_UnRegister();
            Clear_ID_Pro(3);
            Invoke("D1_Register", 1f);
        }
        Save_ID_Pro(3);
        Redraw_Input();
        if (tempstring.Length != 6) Status3.GetComponent<Text>().text = "ID must 6 characters";

    }
    /// <summary>
    /// Same flow as ID1_EndEditBut, for slot 4.
    /// </summary>
    public void ID4_EndEditBut()
    {
        InputField temp_InputField = ID4_Input.GetComponent<InputField>();
        string tempstring = temp_InputField.text;
        if (tempstring.Length == 6)
        {
            D1_UnRegister();
            Get_ID_Pro(4, tempstring);
            string tempstring_ = "esp8266_" + Get_ID_String(4) + "/Odemo";
            Debug.Log("string=" + tempstring_);
            Invoke("D1_Register", 1f);
        }
        else
        {
            D1_UnRegister();
            Clear_ID_Pro(4);
            Invoke("D1_Register", 1f);
        }
        Save_ID_Pro(4);
        Redraw_Input();
        if (tempstring.Length != 6) Status4.GetComponent<Text>().text = "ID must 6 characters";

    }
    /// <summary>
    /// Same flow as ID1_EndEditBut, for slot 5.
    /// </summary>
    public void ID5_EndEditBut()
    {
        InputField temp_InputField = ID5_Input.GetComponent<InputField>();
        string tempstring = temp_InputField.text;
        if (tempstring.Length == 6)
        {
            D1_UnRegister();
            Get_ID_Pro(5, tempstring);
            string tempstring_ = "esp8266_" + Get_ID_String(5) + "/Odemo";
            Debug.Log("string=" + tempstring_);
            Invoke("D1_Register", 1f);
        }
        else
        {
            D1_UnRegister();
            Clear_ID_Pro(5);
            Invoke("D1_Register", 1f);
        }
        Save_ID_Pro(5);
        Redraw_Input();
        if (tempstring.Length != 6) Status5.GetComponent<Text>().text = "ID must 6 characters";

    }
    /// <summary>
    /// Same flow as ID1_EndEditBut, for slot 6.
    /// </summary>
    public void ID6_EndEditBut()
    {
        InputField temp_InputField = ID6_Input.GetComponent<InputField>();
        string tempstring = temp_InputField.text;
        if (tempstring.Length == 6)
        {
            D1_UnRegister();
            Get_ID_Pro(6, tempstring);
            string tempstring_ = "esp8266_" + Get_ID_String(6) + "/Odemo";
            Debug.Log("string=" + tempstring_);
            Invoke("D1_Register", 1f);
        }
        else
        {
            D1_UnRegister();
            Clear_ID_Pro(6);
            Invoke("D1_Register", 1f);
        }
        Save_ID_Pro(6);
        Redraw_Input();
        if (tempstring.Length != 6) Status6.GetComponent<Text>().text = "ID must 6 characters";

    }
    /// <summary>
    /// Same flow as ID1_EndEditBut, for slot 7.
    /// </summary>
    public void ID7_EndEditBut()
    {
        InputField temp_InputField = ID7_Input.GetComponent<InputField>();
        string tempstring = temp_InputField.text;
        if (tempstring.Length == 6)
        {
            D1_UnRegister();
            Get_ID_Pro(7, tempstring);
            string tempstring_ = "esp8266_" + Get_ID_String(7) + "/Odemo";
            Debug.Log("string=" + tempstring_);
            Invoke("D1_Register", 1f);
        }
        else
        {
            D1_UnRegister();
            Clear_ID_Pro(7);
            Invoke("D1_Register", 1f);
        }
        Save_ID_Pro(7);
        Redraw_Input();
        if (tempstring.Length != 6) Status7.GetComponent<Text>().text = "ID must 6 characters";

    }
    /// <summary>
    /// Same flow as ID1_EndEditBut, for slot 8.
    /// </summary>
    public void ID8_EndEditBut()
    {
        InputField temp_InputField = ID8_Input.GetComponent<InputField>();
        string tempstring = temp_InputField.text;
        if (tempstring.Length == 6)
        {
            D1_UnRegister();
            Get_ID_Pro(8, tempstring);
            string tempstring_ = "esp8266_" + Get_ID_String(8) + "/Odemo";
            Debug.Log("string=" + tempstring_);
            Invoke("D1_Register", 1f);
        }
        else
        {
            D1_UnRegister();
            Clear_ID_Pro(8);
            Invoke("D1_Register", 1f);
        }
        Save_ID_Pro(8);
        Redraw_Input();
        if (tempstring.Length != 6) Status8.GetComponent<Text>().text = "ID must 6 characters";

    }
    /// <summary>
    /// Same flow as ID1_EndEditBut, for slot 9.
    /// </summary>
    public void ID9_EndEditBut()
    {
        InputField temp_InputField = ID9_Input.GetComponent<InputField>();
        string tempstring = temp_InputField.text;
        if (tempstring.Length == 6)
        {
            D1_UnRegister();
            Get_ID_Pro(9, tempstring);
            string tempstring_ = "esp8266_" + Get_ID_String(9) + "/Odemo";
            Debug.Log("string=" + tempstring_);
            Invoke("D1_Register", 1f);
        }
        else
        {
            D1_UnRegister();
            Clear_ID_Pro(9);
            Invoke("D1_Register", 1f);
        }
        Save_ID_Pro(9);
        Redraw_Input();
        if (tempstring.Length != 6) Status9.GetComponent<Text>().text = "ID must 6 characters";

    }
    /// <summary>
    /// Same flow as ID1_EndEditBut, for the tenth slot, which the helpers number as 10.
    /// </summary>
    public void IDA_EndEditBut()
    {
        InputField temp_InputField = IDA_Input.GetComponent<InputField>();
        string tempstring = temp_InputField.text;
        if (tempstring.Length == 6)
        {
            D1_UnRegister();
            Get_ID_Pro(10, tempstring);
            string tempstring_ = "esp8266_" + Get_ID_String(10) + "/Odemo";
            Debug.Log("string=" + tempstring_);
            // Every editor schedules the same D1_Register, which re-subscribes all slots that have
            // a non-zero ID.
            Invoke("D1_Register", 1f);
        }
        else
        {
            D1_UnRegister();
            Clear_ID_Pro(10);
            Invoke("D1_Register", 1f);
        }
        Save_ID_Pro(10);
        Redraw_Input();
        if (tempstring.Length != 6) StatusA.GetComponent<Text>().text = "ID must 6 characters";
    }
    /// <summary>
    /// Builds a slot's six-character uppercase ID from its digit fields. Digits 1,10,2,11,3,12 give
    /// "1A2B3C". A slot number outside 1 to 10 returns an empty string.
    /// </summary>
    string Get_ID_String(int which)
    {
        string return_string = string.Empty;
        switch (which)
        {
            case 1:
                // Digits are joined in field order, so ID10 becomes the first character.
                return_string = return_string + int_To_String(ID10) + int_To_String(ID11) + int_To_String(ID12) + int_To_String(ID13) + int_To_String(ID14) + int_To_String(ID15);
                break;
            case 2:
                return_string = return_string + int_To_String(ID20) + int_To_String(ID21) + int_To_String(ID22) + int_To_String(ID23) + int_To_String(ID24) + int_To_String(ID25);
                break;
            case 3:
                return_string = return_string + int_To_String(ID30) + int_To_String(ID31) + int_To_String(ID32) + int_To_String(ID33) + int_To_String(ID34) + int_To_String(ID35);
                break;
            case 4:
                return_string = return_string + int_To_String(ID40) + int_To_String(ID41) + int_To_String(ID42) + int_To_String(ID43) + int_To_String(ID44) + int_To_String(ID45);
                break;
            case 5:
                return_string = return_string + int_To_String(ID50) + int_To_String(ID51) + int_To_String(ID52) + int_To_String(ID53) + int_To_String(ID54) + int_To_String(ID55);
                break;
            case 6:
                return_string = return_string + int_To_String(ID60) + int_To_String(ID61) + int_To_String(ID62) + int_To_String(ID63) + int_To_String(ID64) + int_To_String(ID65);
                break;
            case 7:
                return_string = return_string + int_To_String(ID70) + int_To_String(ID71) + int_To_String(ID72) + int_To_String(ID73) + int_To_String(ID74) + int_To_String(ID75);
                break;
            case 8:
                return_string = return_string + int_To_String(ID80) + int_To_String(ID81) + int_To_String(ID82) + int_To_String(ID83) + int_To_String(ID84) + int_To_String(ID85);
                break;
            case 9:
                return_string = return_string + int_To_String(ID90) + int_To_String(ID91) + int_To_String(ID92) + int_To_String(ID93) + int_To_String(ID94) + int_To_String(ID95);
                break;
            case 10:
                return_string = return_string + int_To_String(IDA0) + int_To_String(IDA1) + int_To_String(IDA2) + int_To_String(IDA3) + int_To_String(IDA4) + int_To_String(IDA5);
                break;
        }
        return return_string;
    }
    /// <summary>
    /// Parses a six-character string into a slot's digit fields, one character per digit. tempAT
    /// must have at least six characters, which the editors make sure of by checking its length
    /// first.
    /// </summary>
    void Get_ID_Pro(int which, string tempAT)
    {
        switch (which)
        {
            case 1:
                // MacString_To_Int turns 'a' or 'A' into 10, and any character that is not a hex
                // digit into 0.
                ID10 = MacString_To_Int(tempAT[0]);
                ID11 = MacString_To_Int(tempAT[1]);
                ID12 = MacString_To_Int(tempAT[2]);
                ID13 = MacString_To_Int(tempAT[3]);
                ID14 = MacString_To_Int(tempAT[4]);
                ID15 = MacString_To_Int(tempAT[5]);
                break;
            case 2:
                ID20 = MacString_To_Int(tempAT[0]);
                ID21 = MacString_To_Int(tempAT[1]);
                ID22 = MacString_To_Int(tempAT[2]);
                ID23 = MacString_To_Int(tempAT[3]);
                ID24 = MacString_To_Int(tempAT[4]);
                ID25 = MacString_To_Int(tempAT[5]);
                break;
            case 3:
                ID30 = MacString_To_Int(tempAT[0]);
                ID31 = MacString_To_Int(tempAT[1]);
                ID32 = MacString_To_Int(tempAT[2]);
                ID33 = MacString_To_Int(tempAT[3]);
                ID34 = MacString_To_Int(tempAT[4]);
                ID35 = MacString_To_Int(tempAT[5]);
                break;
            case 4:
                ID40 = MacString_To_Int(tempAT[0]);
                ID41 = MacString_To_Int(tempAT[1]);
                ID42 = MacString_To_Int(tempAT[2]);
                ID43 = MacString_To_Int(tempAT[3]);
                ID44 = MacString_To_Int(tempAT[4]);
                ID45 = MacString_To_Int(tempAT[5]);
                break;
            case 5:
                ID50 = MacString_To_Int(tempAT[0]);
                ID51 = MacString_To_Int(tempAT[1]);
                ID52 = MacString_To_Int(tempAT[2]);
                ID53 = MacString_To_Int(tempAT[3]);
                ID54 = MacString_To_Int(tempAT[4]);
                ID55 = MacString_To_Int(tempAT[5]);
                break;
            case 6:
                ID60 = MacString_To_Int(tempAT[0]);
                ID61 = MacString_To_Int(tempAT[1]);
                ID62 = MacString_To_Int(tempAT[2]);
                ID63 = MacString_To_Int(tempAT[3]);
                ID64 = MacString_To_Int(tempAT[4]);
                ID65 = MacString_To_Int(tempAT[5]);
                break;
            case 7:
                ID70 = MacString_To_Int(tempAT[0]);
                ID71 = MacString_To_Int(tempAT[1]);
                ID72 = MacString_To_Int(tempAT[2]);
                ID73 = MacString_To_Int(tempAT[3]);
                ID74 = MacString_To_Int(tempAT[4]);
                ID75 = MacString_To_Int(tempAT[5]);
                break;
            case 8:
                ID80 = MacString_To_Int(tempAT[0]);
                ID81 = MacString_To_Int(tempAT[1]);
                ID82 = MacString_To_Int(tempAT[2]);
                ID83 = MacString_To_Int(tempAT[3]);
                ID84 = MacString_To_Int(tempAT[4]);
                ID85 = MacString_To_Int(tempAT[5]);
                break;
            case 9:
                ID90 = MacString_To_Int(tempAT[0]);
                ID91 = MacString_To_Int(tempAT[1]);
                ID92 = MacString_To_Int(tempAT[2]);
                ID93 = MacString_To_Int(tempAT[3]);
                ID94 = MacString_To_Int(tempAT[4]);
                ID95 = MacString_To_Int(tempAT[5]);
                break;
            // Stores the tenth slot's digits into IDA0 through IDA5.
            case 10:
                IDA0 = MacString_To_Int(tempAT[0]);
                IDA1 = MacString_To_Int(tempAT[1]);
                IDA2 = MacString_To_Int(tempAT[2]);
                IDA3 = MacString_To_Int(tempAT[3]);
                IDA4 = MacString_To_Int(tempAT[4]);
                IDA5 = MacString_To_Int(tempAT[5]);
                break;
        }
    }
    /// <summary>
    /// Sets a slot's digits to zero, which marks it as empty everywhere else. It does not persist
    /// anything, so Save_ID_Pro must follow.
    /// </summary>
    void Clear_ID_Pro(int which)
    {
        switch (which)
        {
            case 1:
                ID10 = 0;
                ID11 = 0;
                ID12 = 0;
                ID13 = 0;
                ID14 = 0;
                ID15 = 0;
                break;
            case 2:
                ID20 = 0;
                ID21 = 0;
                ID22 = 0;
                ID23 = 0;
                ID24 = 0;
                ID25 = 0;
                break;
            case 3:
                ID30 = 0;
                ID31 = 0;
                ID32 = 0;
                ID33 = 0;
                ID34 = 0;
                ID35 = 0;
                break;
            case 4:
                ID40 = 0;
                ID41 = 0;
                ID42 = 0;
                ID43 = 0;
                ID44 = 0;
                ID45 = 0;
                break;
            case 5:
                ID50 = 0;
                ID51 = 0;
                ID52 = 0;
                ID53 = 0;
                ID54 = 0;
                ID55 = 0;
                break;
            case 6:
                ID60 = 0;
                ID61 = 0;
                ID62 = 0;
                ID63 = 0;
                ID64 = 0;
                ID65 = 0;
                break;
            case 7:
                ID70 = 0;
                ID71 = 0;
                ID72 = 0;
                ID73 = 0;
                ID74 = 0;
                ID75 = 0;
                break;
            case 8:
                ID80 = 0;
                ID81 = 0;
                ID82 = 0;
                ID83 = 0;
                ID84 = 0;
                ID85 = 0;
                break;
            case 9:
                ID90 = 0;
                ID91 = 0;
                ID92 = 0;
                ID93 = 0;
                ID94 = 0;
                ID95 = 0;
                break;
            case 10:
                IDA0 = 0;
                IDA1 = 0;
                IDA2 = 0;
                IDA3 = 0;
                IDA4 = 0;
                IDA5 = 0;
                break;
        }
    }
    /// <summary>
    /// Writes one slot's digits to the same PlayerPrefs keys that Get_Default reads back at
    /// startup.
    /// </summary>
    void Save_ID_Pro(int which)
    {
        switch (which)
        {
            case 1:
                PlayerPrefs.SetInt("ID10", ID10);
                PlayerPrefs.SetInt("ID11", ID11);
                PlayerPrefs.SetInt("ID12", ID12);
                PlayerPrefs.SetInt("ID13", ID13);
                PlayerPrefs.SetInt("ID14", ID14);
                PlayerPrefs.SetInt("ID15", ID15);
                break;
            case 2:
                PlayerPrefs.SetInt("ID20", ID20);
                PlayerPrefs.SetInt("ID21", ID21);
                PlayerPrefs.SetInt("ID22", ID22);
                PlayerPrefs.SetInt("ID23", ID23);
                PlayerPrefs.SetInt("ID24", ID24);
                PlayerPrefs.SetInt("ID25", ID25);
                break;
            case 3:
                PlayerPrefs.SetInt("ID30", ID30);
                PlayerPrefs.SetInt("ID31", ID31);
                PlayerPrefs.SetInt("ID32", ID32);
                PlayerPrefs.SetInt("ID33", ID33);
                PlayerPrefs.SetInt("ID34", ID34);
                PlayerPrefs.SetInt("ID35", ID35);
                break;
            case 4:
                PlayerPrefs.SetInt("ID40", ID40);
                PlayerPrefs.SetInt("ID41", ID41);
                PlayerPrefs.SetInt("ID42", ID42);
                PlayerPrefs.SetInt("ID43", ID43);
                PlayerPrefs.SetInt("ID44", ID44);
                PlayerPrefs.SetInt("ID45", ID45);
                break;
            case 5:
                PlayerPrefs.SetInt("ID50", ID50);
                PlayerPrefs.SetInt("ID51", ID51);
                PlayerPrefs.SetInt("ID52", ID52);
                PlayerPrefs.SetInt("ID53", ID53);
                PlayerPrefs.SetInt("ID54", ID54);
                PlayerPrefs.SetInt("ID55", ID55);
                break;
            case 6:
                PlayerPrefs.SetInt("ID60", ID60);
                PlayerPrefs.SetInt("ID61", ID61);
                PlayerPrefs.SetInt("ID62", ID62);
                PlayerPrefs.SetInt("ID63", ID63);
                PlayerPrefs.SetInt("ID64", ID64);
                PlayerPrefs.SetInt("ID65", ID65);
                break;
            case 7:
                PlayerPrefs.SetInt("ID70", ID70);
                PlayerPrefs.SetInt("ID71", ID71);
                PlayerPrefs.SetInt("ID72", ID72);
                PlayerPrefs.SetInt("ID73", ID73);
                PlayerPrefs.SetInt("ID74", ID74);
                PlayerPrefs.SetInt("ID75", ID75);
                break;
            case 8:
                PlayerPrefs.SetInt("ID80", ID80);
                PlayerPrefs.SetInt("ID81", ID81);
                PlayerPrefs.SetInt("ID82", ID82);
                PlayerPrefs.SetInt("ID83", ID83);
                PlayerPrefs.SetInt("ID84", ID84);
                PlayerPrefs.SetInt("ID85", ID85);
                break;
            case 9:
                PlayerPrefs.SetInt("ID90", ID90);
                PlayerPrefs.SetInt("ID91", ID91);
                PlayerPrefs.SetInt("ID92", ID92);
                PlayerPrefs.SetInt("ID93", ID93);
                PlayerPrefs.SetInt("ID94", ID94);
                PlayerPrefs.SetInt("ID95", ID95);
                break;
            case 10:
                PlayerPrefs.SetInt("IDA0", IDA0);
                PlayerPrefs.SetInt("IDA1", IDA1);
                PlayerPrefs.SetInt("IDA2", IDA2);
                PlayerPrefs.SetInt("IDA3", IDA3);
                PlayerPrefs.SetInt("IDA4", IDA4);
                PlayerPrefs.SetInt("IDA5", IDA5);
                break;
        }
    }
    /// <summary>
    /// Turns a digit value into its uppercase hex character, so 10 becomes 'A' and 15 becomes 'F'.
    /// </summary>
    char int_To_String(int c1)
    {
        switch (c1)
        {
            case 0: return '0';
            case 1:
                return '1';
            case 2:
                return '2';
            case 3:
                return '3';
            case 4:
                return '4';
            case 5:
                return '5';
            case 6:
                return '6';
            case 7:
                return '7';
            case 8:
                return '8';
            case 9:
                return '9';
            case 10:
                return 'A';
            case 11:
                return 'B';
            case 12:
                return 'C';
            case 13:
                return 'D';
            case 14:
                return 'E';
            case 15:
                return 'F';
        }
        // Values outside 0 to 15 come back as '0'.
        return '0';
    }
    /// <summary>
    /// Turns a hex character of either case into its value.
    /// </summary>
    int MacString_To_Int(char c1)
    {
        // Subtracting the code of '0' (48) gives the value: '7' is 55, which yields 7.
        if ((c1 >= '0') && (c1 <= '9')) return c1 - 48;
        switch (c1)
        {
            case 'A':
            case 'a':
                {
                    return 10;
                }
            case 'B':
            case 'b':
                {
                    return 11;
                }
            case 'C':
            case 'c':
                {
                    return 12;
                }
            case 'D':
            case 'd':
                {
                    return 13;
                }
            case 'E':
            case 'e':
                {
                    return 14;
                }
            case 'F':
            case 'f':
                {
                    return 15;
                }
        }
        // Any other character gives 0, so invalid input cannot be told apart from '0' once stored.
        return 0;
    }

}
