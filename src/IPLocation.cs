/*
 * Looks up the location text for an IPv4 address in a binary file. Its header gives the first and
 * last offsets of 7-byte index records, each holding a 4-byte start IP and a 3-byte record offset.
 * GetIPLocation binary-searches the index, checks the record's end IP, then follows one- or
 * two-level redirects. ReadInt and ReadString both move the shared ipFile position, and the inline
 * cases read on from wherever the last read stopped.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Template_Self_Print
{
    /// <summary>
    /// IP 所在地
    /// </summary>
    public class IPLocation
    {
        public string country = "";
        public string area = "";
    }

    public partial class TemplateSetting
    {
        /// <summary>
        /// 从 ipfilePath（纯真 IP 库 adrip.dat）查 IP 的所在地
        /// </summary>
        private IPLocation GetIPLocation(string strIP)
        {
            IPLocation loc = new IPLocation();
            byte[] b = IPAddress.Parse(strIP).GetAddressBytes();
            ip = ((long)b[0] << 24) | ((long)b[1] << 16) | ((long)b[2] << 8) | b[3];
            using (ipFile = new FileStream(ipfilePath, FileMode.Open, FileAccess.Read))
            {
                long first = ReadInt(0, 4), last = ReadInt(4, 4);
                // hi is the last record number, because last points at the start of the final
                // record.
                long lo = 0, hi = (last - first) / 7;
                //二分查找起始 IP 不大于 ip 的最后一条索引
                while (lo < hi)
                {
                    // Rounding mid up lets lo = mid always make progress; the loop ends on the
                    // last record whose start IP is not above ip, or on record 0.
                    long mid = (lo + hi + 1) / 2;
                    if (ReadInt(first + mid * 7, 4) <= ip) lo = mid; else hi = mid - 1;
                }
                long index = first + lo * 7;
                long offset = ReadInt(index + 4, 3);
                // An ip below the record's start or above its end IP gives an empty country and
                // area.
                if (ReadInt(index, 4) > ip || ReadInt(offset, 4) < ip)
                    return loc;
                long pos = offset + 4;
                // ReadInt(offset, 4) left the stream just past the end IP, so this byte is the
                // mode byte at pos.
                int mode = ipFile.ReadByte();
                if (mode == 1)
                {
                    pos = ReadInt(pos + 1, 3);
                    // Mode 1 redirects country and area together; a 2 at the target redirects only
                    // the country, and the area follows its 3-byte offset.
                    if (ReadInt(pos, 1) == 2)
                    {
                        loc.country = ReadString(ReadInt(pos + 1, 3));
                        loc.area = ReadArea(pos + 4);
                    }
                    else
                    {
                        loc.country = ReadString(pos);
                        // ReadString leaves the stream just after the terminating 0, where the
                        // area begins.
                        loc.area = ReadArea(ipFile.Position);
                    }
                }
                else if (mode == 2)
                {
                    loc.country = ReadString(ReadInt(pos + 1, 3));
                    loc.area = ReadArea(pos + 4);
                }
                else
                {
                    loc.country = ReadString(pos);
                    loc.area = ReadArea(ipFile.Position);
                }
            }
            return loc;
        }

        //地区：1、2 为转向
        private string ReadArea(long pos)
        {
            int mode = (int)ReadInt(pos, 1);
            if (mode == 1 || mode == 2)
            {
                long offset = ReadInt(pos + 1, 3);
                // A zero offset means no area.
                return offset == 0 ? "" : ReadString(offset);
            }
            return ReadString(pos);
        }

        //pos 处的 n 字节小端整数
        private long ReadInt(long pos, int n)
        {
            ipFile.Position = pos;
            long v = 0;
            for (int i = 0; i < n; i++)
                v |= (long)ipFile.ReadByte() << (8 * i);
            return v;
        }

        //pos 处以 0 结尾的 GBK 字符串
        private string ReadString(long pos)
        {
            ipFile.Position = pos;
            MemoryStream ms = new MemoryStream();
            int c;
            // Stops at the 0 terminator, or at end of file where ReadByte returns -1.
            while ((c = ipFile.ReadByte()) > 0)
                ms.WriteByte((byte)c);
            return Encoding.GetEncoding("GBK").GetString(ms.ToArray());
        }
    }
}
