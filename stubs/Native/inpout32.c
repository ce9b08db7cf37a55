/* Stands in for inpout32.dll (libinpout32.so): the GPIO card that PcGpio drives with Out32/Inp32.
   The card is an SMBus host at 0xF100 (+0 status, +2 control, +3 command, +4 address, +5 data)
   talking to an I/O expander: writing 0x48 to control sends data to register "command" and
   sets status 0x42 (done); writing to status clears it. Each register write, i.e. the switch
   bytes, is logged to inpout32.log in the working directory. */
#include <stdio.h>

static unsigned short regs[8];

void Out32(unsigned short addr, unsigned short data)
{
    if (addr < 0xF100 || addr > 0xF107)
        return;
    if (addr == 0xF100) {
        regs[0] &= ~data;
        return;
    }
    regs[addr - 0xF100] = data;
    if (addr == 0xF102 && data == 0x48) {
        FILE *f = fopen("inpout32.log", "a");
        if (f) {
            fprintf(f, "addr 0x%02X reg %u <- 0x%02X\n", regs[4], regs[3], regs[5]);
            fclose(f);
        }
        regs[0] = 0x42;
    }
}

unsigned short Inp32(unsigned short addr)
{
    return addr >= 0xF100 && addr <= 0xF107 ? regs[addr - 0xF100] : 0xFF;
}
