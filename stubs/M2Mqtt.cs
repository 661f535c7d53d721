// Replacement for the M2Mqtt client library, which is not served here. It holds only the members
// that mqttTest calls, and each hands on to MQTTnet's client. No TLS: the code always passes
// secure false and no certificate.
using System;
using System.Buffers;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using MQTTnet;
using MQTTnet.Protocol;
using uPLibrary.Networking.M2Mqtt.Messages;

namespace uPLibrary.Networking.M2Mqtt
{
    public class MqttClient
    {
        public delegate void MqttMsgPublishEventHandler(object sender, MqttMsgPublishEventArgs e);

        /// <summary>
        /// Raised on MQTTnet's receive thread for every message the broker delivers.
        /// </summary>
        public event MqttMsgPublishEventHandler MqttMsgPublishReceived;

        readonly IMqttClient client = new MqttClientFactory().CreateMqttClient();
        readonly IPEndPoint broker;

        public MqttClient(IPAddress brokerIpAddress, int brokerPort, bool secure, X509Certificate caCert)
        {
            broker = new IPEndPoint(brokerIpAddress, brokerPort);
            client.ApplicationMessageReceivedAsync += e =>
            {
                MqttMsgPublishReceived?.Invoke(this, new MqttMsgPublishEventArgs(e.ApplicationMessage.Payload.ToArray()));
                return Task.CompletedTask;
            };
        }

        /// <summary>
        /// Returns once the broker has accepted the connection.
        /// </summary>
        public void Connect(string clientId)
        {
            client.ConnectAsync(new MqttClientOptionsBuilder().WithEndPoint(broker).WithClientId(clientId).Build()).GetAwaiter().GetResult();
        }

        public void Subscribe(string[] topics, byte[] qosLevels)
        {
            MqttClientSubscribeOptionsBuilder options = new MqttClientSubscribeOptionsBuilder();
            for (int i = 0; i < topics.Length; i++)
            {
                options.WithTopicFilter(topics[i], (MqttQualityOfServiceLevel)qosLevels[i]);
            }
            client.SubscribeAsync(options.Build()).GetAwaiter().GetResult();
        }

        public void Unsubscribe(string[] topics)
        {
            MqttClientUnsubscribeOptionsBuilder options = new MqttClientUnsubscribeOptionsBuilder();
            foreach (string topic in topics)
            {
                options.WithTopicFilter(topic);
            }
            client.UnsubscribeAsync(options.Build()).GetAwaiter().GetResult();
        }
    }
}

namespace uPLibrary.Networking.M2Mqtt.Messages
{
    public class MqttMsgBase
    {
        public const byte QOS_LEVEL_EXACTLY_ONCE = 2;
    }

    public class MqttMsgPublishEventArgs : EventArgs
    {
        public MqttMsgPublishEventArgs(byte[] message)
        {
            Message = message;
        }

        public byte[] Message { get; }
    }
}
