// Stand-in for Android's AssetManager: the assets are the files of one folder.
package android.content.res;

import java.io.File;
import java.io.FileInputStream;
import java.io.IOException;
import java.io.InputStream;

public class AssetManager {
    private final File dir;

    public AssetManager(String dir) {
        this.dir = new File(dir);
    }

    /** Throws java.io.FileNotFoundException for a missing asset. */
    public InputStream open(String name) throws IOException {
        return new FileInputStream(new File(dir, name));
    }

    public AssetFileDescriptor openFd(String name) throws IOException {
        File file = new File(dir, name);
        return new AssetFileDescriptor(new FileInputStream(file), file.length());
    }
}
