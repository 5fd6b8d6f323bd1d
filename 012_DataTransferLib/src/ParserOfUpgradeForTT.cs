using System;
using System.Collections.Generic;
using System.Text;

namespace DataTransferLib
{
    public class ParserOfUpgradeForTT
    {
        //  разделение ПО на пакеты(к отправке готовим только бинарные пакеты)
        public static List<byte[]> StrippingOfUpg(byte[] upg)
        {
            List<byte[]> lst = new List<byte[]>();
            // The file is read as ASCII lines split on CRLF and consumed in pairs: a command line,
            // then its argument line.
            string electrstr = Encoding.ASCII.GetString(upg); // получаем строку из файла
            // A line break at the end of the file gives no empty last line (it would repeat the last packet).
            string[] allTxt = electrstr.TrimEnd('\r', '\n').Split(new string[] { "\r\n" }, StringSplitOptions.None);
            
            byte[] first = null;    //  массив байт, полученных из строк
            string tmpStr;          //  временное хранилище строк
            byte[] tmp = null;      //  временное хранилище закодированных байт сформированного бинарного пакета

            for (int i = 0; i < allTxt.Length; )
            {
                tmpStr = allTxt[i];
                switch (tmpStr)
                {
                    case "VER":
                        // A VER or DATA on the last line has no argument line, so reading i + 1
                        // throws.
                        tmpStr += "\r\n" + allTxt[i + 1] + "\r\n";
                        first = Encoding.ASCII.GetBytes(tmpStr);
                        i += 2;
                    break;
                    case "RESET":
                        tmpStr += "\r\n";
                        first = Encoding.ASCII.GetBytes(tmpStr);
                        // RESET skips the following line as well, keeping the pairs aligned.
                        i += 2;
                        break;

                    case "DATA":
                        //  определяем объем пакета, а не массива ПО получаемого из файла
                        int sz = allTxt[i + 1].Length / 2;
                        tmp = new byte[sz];
                        for (int iter = 0, jj = 0; jj < tmp.Length; ++jj, iter += 2)
                        {
                            //  получаем из строки, представленной в 16-ричном виде, пары 16-ричных чисел
                            //  и приводим к десятичным, с их помощью заполняем наш байтовый массив
                            tmp[jj] = Convert.ToByte(allTxt[i + 1].Substring(iter, 2), 16);
                        }
                        // The CRC is computed over the decoded bytes only, not over the command
                        // name or the line ends.
                        CRCControl.CountCRC(tmp, tmp.Length);
                        tmpStr += "\r\n";
                        byte[] preandcmdname = Encoding.ASCII.GetBytes(tmpStr);
                        byte[] endofpack = Encoding.ASCII.GetBytes("\r\n");
                        // The packet is laid out as "DATA\r\n", the raw bytes, then "\r\n".
                        first = new byte[preandcmdname.Length + tmp.Length + endofpack.Length];
                        Array.Copy(preandcmdname, 0, first, 0, preandcmdname.Length);
                        Array.Copy(tmp, 0, first, preandcmdname.Length, tmp.Length);
                        Array.Copy(endofpack, 0, first, preandcmdname.Length + tmp.Length, endofpack.Length);
                        i += 2;
                        break;

                    default:
                        // Unknown commands skip their pair and add no packet.
                        i += 2;
                        continue;
                    }
                    lst.Add(first);
            }
            return lst;
        }
    }
}
