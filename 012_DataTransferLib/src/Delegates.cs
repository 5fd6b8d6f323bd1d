/*
 * Declares callbacks for byte-array packet lists and per-connection incoming packets.
 */
using System.Collections.Generic;
using TransitServisLib;

namespace DataTransferLib
{
    internal delegate void PacketsFromLanralin(List<byte[]> lst);
    public delegate void IncomNewPacket(ConnectionInfo sender, IPacket pk);
}
