/*
 * Groups three settable integers, Count, AR and Type, into one argument object.
 */
using UnityEngine;

public class CreateRoomArgs {

    public CreateRoomArgs() { }


    public int Count { get; set; }
    public int AR { get; set; }
    public int Type { get; set; }


}
