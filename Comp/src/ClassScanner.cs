using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Comp
{
    public static class ClassScanner
    {
        private const int PORT = 50505;


        private struct UdpState
        {
            public UdpClient u;
            public IPEndPoint e;
        }

        // Структура сообщения сканера
        public struct TMessage
        {
            public DateTime DT;
            public string Code;
        }

        public delegate void DelegateScannerCode(string Code);

        public delegate void DelegateScannerData(string Data);

        // UDP-клиент
        private static UdpClient UDP;

        // Обработчик данных со сканера
        public static event DelegateScannerData EventScannerData;

        // Обработчик кода со сканера
        public static event DelegateScannerCode EventScannerCode;

        // Все полученные сообщения
        private static List<TMessage> _Messages;

        public static List<TMessage> Messages
        {
            get
            {
                return _Messages;
            }
        }

        // Конструктор
        static ClassScanner()
        {
            _Messages = new List<TMessage>();
        }

        // Коллбэк от UDP-сервера
        public static void ReceiveCallback(IAsyncResult res)
        {
            string Msg = "";
            UdpState s = (UdpState)res.AsyncState;
            UdpClient u = s.u;
            IPEndPoint e = s.e;

            try
            {
                Byte[] buffer = u.EndReceive(res, ref e);
                Msg = Encoding.UTF8.GetString(buffer); // принято

                _Messages.Add(new TMessage() { DT = DateTime.Now, Code = Msg }); // для журнала сканера в сервисе
                CheckCode(Msg);
            }
            catch (Exception msg)
            {
                ClassLog.WriteEx(msg.Message);
            }

            if (UDP.Client != null) // клиент не закрыт в Stop()
            {
                UDP.BeginReceive(new AsyncCallback(ReceiveCallback), s);
            }
        }

        // Запуск прослушивания порта
        public static bool Start()
        {
            IPEndPoint RemoteEndPoint = null;

            try
            {
                UDP = new UdpClient(PORT);
                UdpState s = new UdpState();
                s.u = UDP;
                s.e = RemoteEndPoint;

                UDP.BeginReceive(new AsyncCallback(ReceiveCallback), s);
            }
            catch (Exception msg)
            {
                ClassLog.WriteEx(msg.Message);
                return false;
            }

            return true;
        }

        // Остановка
        public static void Stop()
        {
            if (UDP != null)
            {
                UDP.Close();
            }
        }

        // ОТЛАДКА
        public static void TestCode(string s)
        {
            CheckCode(s);
        }

        // Проверка кода и трансформация в EAN
        private static void CheckCode(string s)
        {
            if (EventScannerData != null)
            {
                EventScannerData(s);
            }
            TransformEAN8(ref s);

            // Код EAN
            if (EventScannerCode != null)
            {
                EventScannerCode(s);
            }
        }

        // Обработка EAN-8
        private static bool TransformEAN8(ref string s)
        {
            if (s.Length != 8)
            {
                return false;
            }

            if (!s.StartsWith("2"))
            {
                return false;
            }

            for (int i = 0; i < 8; i++)
            {
                if (char.IsDigit(s, i) == false)
                {
                    return false;
                }
            }

            if (s.EndsWith(CalcEAN8CheckSumDigit(s.Substring(0, 7))) == false)
            {
                return false;
            }

            s = s.Substring(1, 6);

            return true;
        }

        private static string CalcEAN8CheckSumDigit(string s)
        {
            int Cif1 = 0;

            for (int i = 0; i < 7; i++)
            {
                int Cif = Convert.ToInt32(s.Substring(i, 1));
                if (i % 2 == 0)
                {
                    Cif = Cif * 3;
                }
                Cif1 = Cif1 + Cif;
            }

            Cif1 = (((Cif1 / 10) + 1) * 10 - Cif1) % 10;

            return Convert.ToString(Cif1);
        }
    }
}
