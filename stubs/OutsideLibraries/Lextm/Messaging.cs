// Stand-in for the SNMP library Lextm.SharpSnmpLib.Messaging: SNMP v1/v2c messages (BER over
// UDP) and the Set call a manager makes. SnmpMessage is also used by the printer
// stand-in's SNMP agent, so both ends share one codec.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace Lextm.SharpSnmpLib.Messaging
{
    /// <summary>One SNMP message: version, community and a PDU with its variable bindings.</summary>
    public sealed class SnmpMessage
    {
        public const byte GetRequestPdu = 0xA0;
        public const byte ResponsePdu = 0xA2;
        public const byte SetRequestPdu = 0xA3;

        public VersionCode Version { get; set; }
        public OctetString Community { get; set; }
        public byte PduType { get; set; }
        public int RequestId { get; set; }
        public int ErrorStatus { get; set; }
        public int ErrorIndex { get; set; }
        public IList<Variable> Variables { get; set; }

        public byte[] ToBytes()
        {
            List<byte[]> bindings = new List<byte[]>();
            foreach (Variable v in Variables)
                bindings.Add(Ber.Encode(Ber.SequenceTag, new[] { v.Id.ToBytes(), v.Data.ToBytes() }));
            byte[] pdu = Ber.Encode(PduType, new[] {
                Ber.EncodeInteger(RequestId),
                Ber.EncodeInteger(ErrorStatus),
                Ber.EncodeInteger(ErrorIndex),
                Ber.Encode(Ber.SequenceTag, bindings)
            });
            return Ber.Encode(Ber.SequenceTag, new[] { Ber.EncodeInteger((int)Version), Community.ToBytes(), pdu });
        }

        /// <summary>Decodes a message; throws FormatException when it is not one.</summary>
        public static SnmpMessage Parse(byte[] buffer, int length)
        {
            int pos = 0;
            byte[] message = Ber.Read(buffer, length, ref pos, Ber.SequenceTag);
            pos = 0;
            SnmpMessage m = new SnmpMessage();
            int version = Ber.DecodeInteger(Ber.Read(message, message.Length, ref pos, Ber.IntegerTag));
            // Only v1 and v2c messages parse in this stub, and any other version raises
            // FormatException; SharpSnmpLib itself also handles v3 messages.
            if (version != (int)VersionCode.V1 && version != (int)VersionCode.V2) throw new FormatException("Unsupported SNMP version " + version + ".");
            m.Version = (VersionCode)version;
            m.Community = new OctetString(Ber.Read(message, message.Length, ref pos, Ber.OctetStringTag));
            byte pduType;
            byte[] pdu = Ber.Read(message, message.Length, ref pos, out pduType);
            if (pduType < GetRequestPdu || pduType > 0xA8) throw new FormatException(String.Format("Unknown PDU type 0x{0:X2}.", pduType));
            m.PduType = pduType;
            pos = 0;
            m.RequestId = Ber.DecodeInteger(Ber.Read(pdu, pdu.Length, ref pos, Ber.IntegerTag));
            m.ErrorStatus = Ber.DecodeInteger(Ber.Read(pdu, pdu.Length, ref pos, Ber.IntegerTag));
            m.ErrorIndex = Ber.DecodeInteger(Ber.Read(pdu, pdu.Length, ref pos, Ber.IntegerTag));
            byte[] list = Ber.Read(pdu, pdu.Length, ref pos, Ber.SequenceTag);
            m.Variables = new List<Variable>();
            pos = 0;
            while (pos < list.Length) {
                byte[] binding = Ber.Read(list, list.Length, ref pos, Ber.SequenceTag);
                int p = 0;
                ObjectIdentifier id = ObjectIdentifier.Decode(Ber.Read(binding, binding.Length, ref p, Ber.ObjectIdentifierTag));
                byte tag;
                byte[] value = Ber.Read(binding, binding.Length, ref p, out tag);
                m.Variables.Add(new Variable(id, Ber.DecodeData(tag, value)));
            }
            return m;
        }
    }

    /// <summary>Sends one request and waits for its response.</summary>
    public static class Messenger
    {
        private static readonly Random random = new Random();

        /// <summary>Writes the variables and returns them as the agent answered; timeout in
        /// milliseconds. Throws TimeoutException when no answer came, InvalidOperationException
        /// when the agent answered with an error.</summary>
        public static IList<Variable> Set(VersionCode version, IPEndPoint endpoint, OctetString community, IList<Variable> variables, int timeout)
        {
            // Failures come out of this stub as System.TimeoutException and
            // InvalidOperationException. SharpSnmpLib's Set throws its own
            // Messaging.TimeoutException and ErrorException instead, so a catch written for those
            // types does not see errors from this stub.
            return Request(SnmpMessage.SetRequestPdu, version, endpoint, community, variables, timeout);
        }

        private static IList<Variable> Request(byte pduType, VersionCode version, IPEndPoint endpoint, OctetString community, IList<Variable> variables, int timeout)
        {
            int requestId;
            lock (random) requestId = random.Next(1, Int32.MaxValue);
            SnmpMessage request = new SnmpMessage {
                Version = version, Community = community, PduType = pduType,
                RequestId = requestId, Variables = variables
            };
            byte[] bytes = request.ToBytes();
            using (UdpClient udp = new UdpClient(endpoint.AddressFamily)) {
                udp.Client.ReceiveTimeout = timeout;
                udp.Send(bytes, bytes.Length, endpoint);
                DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeout);
                while (true) {
                    IPEndPoint from = null;
                    byte[] reply;
                    try {
                        reply = udp.Receive(ref from);
                    } catch (SocketException ex) {
                        throw new TimeoutException(String.Format("No SNMP answer from {0} within {1} ms.", endpoint, timeout), ex);
                    }
                    SnmpMessage response;
                    try {
                        response = SnmpMessage.Parse(reply, reply.Length);
                    } catch (FormatException) {
                        response = null;
                    }
                    if (response != null && response.PduType == SnmpMessage.ResponsePdu && response.RequestId == requestId) {
                        if (response.ErrorStatus != 0)
                            throw new InvalidOperationException(String.Format("SNMP error status {0} at variable {1} from {2}.", response.ErrorStatus, response.ErrorIndex, endpoint));
                        return response.Variables;
                    }
                    if (timeout > 0 && DateTime.UtcNow >= deadline)
                        throw new TimeoutException(String.Format("No SNMP answer from {0} within {1} ms.", endpoint, timeout));
                }
            }
        }
    }
}
