/*
 * Gives protobuf-net a precompiled serializer for the PBMessage CMD and EVT types and the types
 * nested in them. The static constructor fills knownTypes with one fixed integer key per type.
 * GetKeyImpl looks a type up in that table, and Serialize and Deserialize receive the key back and
 * switch on it to call the matching typed Write or Read overload. The same key-to-type pairing is
 * written out three times, once in the table and once in each switch, so the three lists must
 * agree. If a key maps to one type in the table and another in a switch, the cast in that switch
 * fails at run time.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Turns a runtime type into the key used by the two switches below. Any type not added by the
    /// static constructor gets -1, the value the base TypeModel treats as a type this model does
    /// not handle. For example, typeof(PBMessage.EVT.evt_20206_Fish) yields 15.
    /// </summary>
    protected override int GetKeyImpl(Type type) {
        // On a miss, TryGetValue leaves i at 0, so the explicit -1 is needed. Returning i instead
        // would map every unknown type to key 0, the CMD type.
        int i; if(knownTypes.TryGetValue(type, out i)) return i; return -1;
    }
    /// <summary>
    /// Writes value to dest using the key produced by GetKeyImpl. Each case casts the object to the
    /// type registered under that key and calls that type's Write overload, so a value whose type
    /// does not match its key throws InvalidCastException. Continuing the example, key 15 casts the
    /// value to evt_20206_Fish before writing it.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest) {
        switch (key) {
            case 0: Write((PBMessage.CMD)value, dest); break;
            case 1: Write((PBMessage.CMD.cmd_10206)value, dest); break;
            case 2: Write((PBMessage.CMD.cmd_10208)value, dest); break;
            case 3: Write((PBMessage.CMD.cmd_10211)value, dest); break;
            case 4: Write((PBMessage.CMD.cmd_10213)value, dest); break;
            case 5: Write((PBMessage.CMD.cmd_10301)value, dest); break;
            case 6: Write((PBMessage.CMD.cmd_10307)value, dest); break;
            case 7: Write((PBMessage.CMD.cmd_10402)value, dest); break;
            // Key 8 is the outer EVT type itself, and keys 9 to 44 are types nested in it, just as
            // key 0 is CMD and keys 1 to 7 are types nested in CMD.
            case 8: Write((PBMessage.EVT)value, dest); break;
            case 9: Write((PBMessage.EVT.evt_20102)value, dest); break;
            case 10: Write((PBMessage.EVT.evt_20201)value, dest); break;
            case 11: Write((PBMessage.EVT.evt_20202)value, dest); break;
            case 12: Write((PBMessage.EVT.evt_20204)value, dest); break;
            case 13: Write((PBMessage.EVT.evt_20205)value, dest); break;
            case 14: Write((PBMessage.EVT.evt_20206)value, dest); break;
            case 15: Write((PBMessage.EVT.evt_20206_Fish)value, dest); break;
            case 16: Write((PBMessage.EVT.evt_20206_UInfo)value, dest); break;
            case 17: Write((PBMessage.EVT.evt_20206_User)value, dest); break;
            case 18: Write((PBMessage.EVT.evt_20207)value, dest); break;
            case 19: Write((PBMessage.EVT.evt_20208)value, dest); break;
            case 20: Write((PBMessage.EVT.evt_20208_Fish)value, dest); break;
            case 21: Write((PBMessage.EVT.evt_20208_Result)value, dest); break;
            case 22: Write((PBMessage.EVT.evt_20208_UInfo)value, dest); break;
            case 23: Write((PBMessage.EVT.evt_20208_User)value, dest); break;
            case 24: Write((PBMessage.EVT.evt_20209)value, dest); break;
            case 25: Write((PBMessage.EVT.evt_20210)value, dest); break;
            case 26: Write((PBMessage.EVT.evt_20211)value, dest); break;
            case 27: Write((PBMessage.EVT.evt_20211_UInfo)value, dest); break;
            case 28: Write((PBMessage.EVT.evt_20211_User)value, dest); break;
            case 29: Write((PBMessage.EVT.evt_20212)value, dest); break;
            case 30: Write((PBMessage.EVT.evt_20213)value, dest); break;
            case 31: Write((PBMessage.EVT.evt_20301)value, dest); break;
            case 32: Write((PBMessage.EVT.evt_20302)value, dest); break;
            case 33: Write((PBMessage.EVT.evt_20303)value, dest); break;
            case 34: Write((PBMessage.EVT.evt_20303_Fish)value, dest); break;
            case 35: Write((PBMessage.EVT.evt_20303_FishLife)value, dest); break;
            case 36: Write((PBMessage.EVT.evt_20304)value, dest); break;
            case 37: Write((PBMessage.EVT.evt_20305)value, dest); break;
            case 38: Write((PBMessage.EVT.evt_20305_UInfo)value, dest); break;
            case 39: Write((PBMessage.EVT.evt_20306)value, dest); break;
            case 40: Write((PBMessage.EVT.evt_20307)value, dest); break;
            case 41: Write((PBMessage.EVT.evt_20401)value, dest); break;
            case 42: Write((PBMessage.EVT.evt_20401_Goods)value, dest); break;
            case 43: Write((PBMessage.EVT.evt_20402)value, dest); break;
            case 44: Write((PBMessage.EVT.evt_XYZ)value, dest); break;
        }
    }
    /// <summary>
    /// Mirrors Serialize: the key picks the type, value is cast to it and passed with source to
    /// that type's Read overload, and the result comes back as object for the base TypeModel to
    /// return.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source)
    {
        switch (key)
        {
            case 0: return Read((PBMessage.CMD)value, source);
            case 1: return Read((PBMessage.CMD.cmd_10206)value, source);
            case 2: return Read((PBMessage.CMD.cmd_10208)value, source);
            case 3: return Read((PBMessage.CMD.cmd_10211)value, source);
            case 4: return Read((PBMessage.CMD.cmd_10213)value, source);
            case 5: return Read((PBMessage.CMD.cmd_10301)value, source);
            case 6: return Read((PBMessage.CMD.cmd_10307)value, source);
            case 7: return Read((PBMessage.CMD.cmd_10402)value, source);
            case 8: return Read((PBMessage.EVT)value, source);
            case 9: return Read((PBMessage.EVT.evt_20102)value, source);
            case 10: return Read((PBMessage.EVT.evt_20201)value, source);
            case 11: return Read((PBMessage.EVT.evt_20202)value, source);
            case 12: return Read((PBMessage.EVT.evt_20204)value, source);
            case 13: return Read((PBMessage.EVT.evt_20205)value, source);
            case 14: return Read((PBMessage.EVT.evt_20206)value, source);
            case 15: return Read((PBMessage.EVT.evt_20206_Fish)value, source);
            case 16: return Read((PBMessage.EVT.evt_20206_UInfo)value, source);
            case 17: return Read((PBMessage.EVT.evt_20206_User)value, source);
            case 18: return Read((PBMessage.EVT.evt_20207)value, source);
            case 19: return Read((PBMessage.EVT.evt_20208)value, source);
            case 20: return Read((PBMessage.EVT.evt_20208_Fish)value, source);
            case 21: return Read((PBMessage.EVT.evt_20208_Result)value, source);
            case 22: return Read((PBMessage.EVT.evt_20208_UInfo)value, source);
            case 23: return Read((PBMessage.EVT.evt_20208_User)value, source);
            case 24: return Read((PBMessage.EVT.evt_20209)value, source);
            case 25: return Read((PBMessage.EVT.evt_20210)value, source);
            case 26: return Read((PBMessage.EVT.evt_20211)value, source);
            case 27: return Read((PBMessage.EVT.evt_20211_UInfo)value, source);
            case 28: return Read((PBMessage.EVT.evt_20211_User)value, source);
            case 29: return Read((PBMessage.EVT.evt_20212)value, source);
            case 30: return Read((PBMessage.EVT.evt_20213)value, source);
            case 31: return Read((PBMessage.EVT.evt_20301)value, source);
            case 32: return Read((PBMessage.EVT.evt_20302)value, source);
            case 33: return Read((PBMessage.EVT.evt_20303)value, source);
            case 34: return Read((PBMessage.EVT.evt_20303_Fish)value, source);
            case 35: return Read((PBMessage.EVT.evt_20303_FishLife)value, source);
            case 36: return Read((PBMessage.EVT.evt_20304)value, source);
            case 37: return Read((PBMessage.EVT.evt_20305)value, source);
            case 38: return Read((PBMessage.EVT.evt_20305_UInfo)value, source);
            case 39: return Read((PBMessage.EVT.evt_20306)value, source);
            case 40: return Read((PBMessage.EVT.evt_20307)value, source);
            case 41: return Read((PBMessage.EVT.evt_20401)value, source);
            case 42: return Read((PBMessage.EVT.evt_20401_Goods)value, source);
            case 43: return Read((PBMessage.EVT.evt_20402)value, source);
            case 44: return Read((PBMessage.EVT.evt_XYZ)value, source);
            // Keys outside 0 to 44 match no case and produce null rather than an exception.
            default: return null;
        }
    }
    /// <summary>
    /// Runs once, before the first use of the class, so knownTypes is filled before GetKeyImpl can
    /// be called. Dictionary.Add throws on a type added twice, which would surface as a
    /// TypeInitializationException and leave the whole serializer unusable, so each type may appear
    /// only once.
    /// </summary>
    static PBMessageSerializer()
    {
        // The capacity of 45 equals the number of entries added below (keys 0 to 44), so the
        // dictionary never has to grow. Adding a type means raising this capacity and appending
        // the next key, 45, both here and as a case in each of the two switches.
        knownTypes = new Dictionary<Type, int>(45);
        knownTypes.Add(typeof(PBMessage.CMD), 0);
        knownTypes.Add(typeof(PBMessage.CMD.cmd_10206), 1);
        knownTypes.Add(typeof(PBMessage.CMD.cmd_10208), 2);
        knownTypes.Add(typeof(PBMessage.CMD.cmd_10211), 3);
        knownTypes.Add(typeof(PBMessage.CMD.cmd_10213), 4);
        knownTypes.Add(typeof(PBMessage.CMD.cmd_10301), 5);
        knownTypes.Add(typeof(PBMessage.CMD.cmd_10307), 6);
        knownTypes.Add(typeof(PBMessage.CMD.cmd_10402), 7);
        knownTypes.Add(typeof(PBMessage.EVT), 8);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20102), 9);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20201), 10);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20202), 11);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20204), 12);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20205), 13);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20206), 14);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20206_Fish), 15);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20206_UInfo), 16);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20206_User), 17);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20207), 18);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20208), 19);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20208_Fish), 20);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20208_Result), 21);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20208_UInfo), 22);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20208_User), 23);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20209), 24);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20210), 25);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20211), 26);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20211_UInfo), 27);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20211_User), 28);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20212), 29);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20213), 30);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20301), 31);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20302), 32);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20303), 33);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20303_Fish), 34);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20303_FishLife), 35);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20304), 36);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20305), 37);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20305_UInfo), 38);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20306), 39);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20307), 40);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20401), 41);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20401_Goods), 42);
        knownTypes.Add(typeof(PBMessage.EVT.evt_20402), 43);
        // evt_XYZ takes the last key, 44, and this highest key must match the last case in both
        // Serialize and Deserialize.
        knownTypes.Add(typeof(PBMessage.EVT.evt_XYZ), 44);
    }
}
