// Plain stand-in for the inference engine, which can't be had here: an identity model. It keeps
// the model's data, device and thread count, and run copies each input ByteBuffer into the
// output ByteBuffer of the same index.
package org.tensorflow.lite;

import java.nio.ByteBuffer;
import java.util.Map;

public class Interpreter {
    private final ByteBuffer model;
    private final String device;
    private final int numThreads;
    private boolean closed;

    public Interpreter(ByteBuffer model, String device, int numThreads) {
        this.model = model;
        this.device = device;
        this.numThreads = numThreads;
    }

    public void run(Object[] inputs, Map<Integer, Object> outputs) {
        if (closed) {
            throw new IllegalStateException("The interpreter is closed.");
        }
        for (int i = 0; i < inputs.length; i++) {
            ByteBuffer output = ((ByteBuffer) outputs.get(i)).duplicate();
            output.rewind();
            output.put(((ByteBuffer) inputs[i]).duplicate().rewind());
        }
    }

    public void close() {
        closed = true;
    }
}
