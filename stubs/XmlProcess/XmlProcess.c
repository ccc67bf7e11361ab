/*
 * Stand-in for the native XmlProcess library that the host ships beside the plug-ins.
 * GetXmlFileStreamData copies the named file's bytes, as they are, into the caller's buffer and
 * sets their count; it decodes nothing. The buffer must hold the whole file. It returns 0 when
 * the file cannot be read.
 * Build: gcc -shared -fPIC -o libXmlProcess.so XmlProcess.c
 */
#include <stdio.h>

int GetXmlFileStreamData(const char *fileName, unsigned char *buffer, int *length)
{
    FILE *file = fopen(fileName, "rb");
    *length = 0;
    if (file == NULL)
        return 0;
    int c;
    while ((c = fgetc(file)) != EOF)
        buffer[(*length)++] = (unsigned char)c;
    fclose(file);
    return 1;
}
