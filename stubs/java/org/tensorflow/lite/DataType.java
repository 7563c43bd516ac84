// Replacement for the library's DataType, written from the bindings' calls.
package org.tensorflow.lite;

public enum DataType { FLOAT32 }
