/*
 * Enumerates two float widths and six value kinds, from object to null.
 */
using System;

namespace DalroNix {
	public enum FloatSize { Double,Single };
    public enum JObjectKind { Object, Array, String, Number, Boolean, Null };
}
