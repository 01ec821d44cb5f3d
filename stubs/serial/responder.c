/*
 * Stand-in for the I-7565-CPM converter's serial identity: opens a pseudo terminal, links it
 * as the COM port name given (e.g. COM3) in the working folder, and answers "$00M" with
 * "!007565CPM", as the converter does. Runs until killed.
 */
#define _XOPEN_SOURCE 600
#define _DEFAULT_SOURCE
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    if (argc != 2) { fprintf(stderr, "usage: responder COMn\n"); return 2; }
    int master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) || unlockpt(master)) { perror("pty"); return 1; }
    const char *slave_name = ptsname(master);
    /* Holding the slave open keeps the master readable while no program has the port open. */
    int slave = open(slave_name, O_RDWR | O_NOCTTY);
    struct termios raw;
    tcgetattr(slave, &raw);
    cfmakeraw(&raw);
    tcsetattr(slave, TCSANOW, &raw);
    unlink(argv[1]);
    if (symlink(slave_name, argv[1])) { perror("symlink"); return 1; }
    char line[256];
    size_t len = 0;
    for (;;) {
        char c;
        if (read(master, &c, 1) != 1) { usleep(10000); continue; }
        if (c != '\r' && c != '\n') {
            if (len < sizeof line - 1) line[len++] = c;
            continue;
        }
        line[len] = 0;
        if (!strcmp(line, "$00M")) write(master, "!007565CPM\n", 11);
        else if (len > 0) write(master, "?00\n", 4);
        len = 0;
    }
}
