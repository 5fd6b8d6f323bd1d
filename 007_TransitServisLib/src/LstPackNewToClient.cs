/*
 * A thread-shared queue of packets bound for a client, where adding, taking, removing by ID and
 * draining all lock one private object; List methods called directly bypass that lock.
 */
using System;
using System.Collections.Generic;

namespace TransitServisLib
{
  public class LstPackNewToClient : List<NewPacketFromTT>, ICloneable
  {
    public void AddPackToLst(NewPacketFromTT newPacket)
    {
      lock (obj)
      {
        Add(newPacket);
      }
    }

    public NewPacketFromTT GetPack()
    {
      NewPacketFromTT pack = null;
      lock (obj)
      {
        if (Count != 0)
        {
          // Packets leave in arrival order: index 0 is taken and removed, and null is returned
          // when empty.
          pack = this[0];

          this.RemoveAt(0);
        }
      }

      return pack;
    }



    public void RemovePackFromLst(Int64 id_pk)
    {
      int i;

      lock (obj)
      {
        if (Count != 0)
        {
          for (i = 0; i < Count; i++)
          {
            if (this[i].ID_packet == id_pk)
            {
              // Only the first packet with a matching ID is removed; an unknown ID changes
              // nothing.
              Remove(this[i]);

              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Создает копию списка.
    /// Очищает список.
    /// </summary>
    /// <returns></returns>
    public object Clone()
    {
      // Copying and clearing happen under one lock, so a packet added meanwhile is neither lost
      // nor returned twice.
      List<NewPacketFromTT> lst = new List<NewPacketFromTT>();
      int i;

      lock (obj)
      {
        for (i = 0; i < Count; i++)
        {
          lst.Add(this[i]);
        }
        
        Clear();
      }

      return lst;
    }

    private object obj = new object();
  }
}
