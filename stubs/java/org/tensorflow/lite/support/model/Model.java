// Replacement for the library's Model, written from the bindings' calls: the model file is an
// asset mapped read-only, and inference goes to the Interpreter stand-in.
package org.tensorflow.lite.support.model;

import android.content.Context;
import android.content.res.AssetFileDescriptor;
import java.io.FileInputStream;
import java.io.IOException;
import java.nio.MappedByteBuffer;
import java.nio.channels.FileChannel;
import java.util.Map;
import org.tensorflow.lite.Interpreter;

public class Model {
    public enum Device { CPU, GPU, NNAPI }

    private final String path;
    private final MappedByteBuffer data;
    private final Interpreter interpreter;

    private Model(Builder builder) {
        path = builder.modelPath;
        data = builder.data;
        interpreter = new Interpreter(data, builder.device.name(), builder.numThreads);
    }

    public MappedByteBuffer getData() {
        return data;
    }

    public String getPath() {
        return path;
    }

    public void run(Object[] inputs, Map<Integer, Object> outputs) {
        interpreter.run(inputs, outputs);
    }

    public void close() {
        interpreter.close();
    }

    public static class Builder {
        private final String modelPath;
        private final MappedByteBuffer data;
        private Device device = Device.CPU;
        private int numThreads = 1;

        public Builder(Context context, String modelPath) throws IOException {
            this.modelPath = modelPath;
            AssetFileDescriptor fd = context.getAssets().openFd(modelPath);
            try (FileInputStream in = new FileInputStream(fd.getFileDescriptor())) {
                data = in.getChannel().map(FileChannel.MapMode.READ_ONLY, fd.getStartOffset(), fd.getDeclaredLength());
            }
        }

        public Builder setDevice(Device device) {
            this.device = device;
            return this;
        }

        public Builder setNumThreads(int numThreads) {
            this.numThreads = numThreads;
            return this;
        }

        public Model build() {
            return new Model(this);
        }
    }
}
