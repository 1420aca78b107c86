/*
 * Holds a call archive entry's name, section and callback status, and ToString prints all three.
 */
using System;

namespace Mystic.Phone.Archive {
public class Info {
    public string Name { get; set; }
    public string Section { get; set; }

    public CallbackStatus CallbackStatus { get; set; }



    public Info () {}

    public override string ToString () {
        return String.Format ("[Info: Name={0}, Section={1}, CallbackStatus={2}]", Name, Section, CallbackStatus);
    }
}
}
