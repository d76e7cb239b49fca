// Stand-in for the barcode label printer: its SNMP agent. It answers SNMP v1/v2c SetRequest
// messages on UDP 127.0.0.1 for the five objects the printer keeps (see Printer.Snmp).
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lextm.SharpSnmpLib.Messaging;

namespace PrinterStandIn
{
    public sealed class SnmpAgent
    {
        private readonly Printer printer;
        private readonly UdpClient udp;
        private readonly string name;

        public SnmpAgent(Printer printer, int port)
        {
            this.printer = printer;
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            name = "SNMP:" + port;
        }

        public void Start()
        {
            printer.Log(name, "listening on UDP 127.0.0.1:" + ((IPEndPoint)udp.Client.LocalEndPoint).Port);
            new Thread(Run) { IsBackground = true }.Start();
        }

        private void Run()
        {
            while (true) {
                IPEndPoint from = null;
                byte[] packet;
                try {
                    packet = udp.Receive(ref from);
                } catch (SocketException) {
                    continue;
                }
                SnmpMessage request;
                try {
                    request = SnmpMessage.Parse(packet, packet.Length);
                } catch (FormatException ex) {
                    printer.Log(name, "dropped a packet of " + packet.Length + " bytes from " + from + ": " + ex.Message);
                    continue;
                }
                printer.Log(name, "request from " + from + ", community \"" + request.Community + "\", " + request.Variables.Count + " variable(s)");
                byte[] reply = printer.Snmp(request, name).ToBytes();
                try {
                    udp.Send(reply, reply.Length, from);
                } catch (SocketException ex) {
                    printer.Log(name, "reply lost: " + ex.Message);
                }
            }
        }
    }
}
