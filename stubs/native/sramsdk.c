/* Stand-in for sramsdk.dll, the controller's battery-backed SRAM driver: one zeroed block that
   lives as long as the process, so a close and a new open see the same contents. */
static unsigned char sram[131072];

void *SRAMOpen(const char *deviceName) { (void)deviceName; return sram; }
void *SRAMGetPointer(void *handle) { (void)handle; return sram; }
int SRAMFreePointer(void *handle, void *baseAddress) { (void)handle; (void)baseAddress; return 1; }
int SRAMClose(void *handle) { (void)handle; return 1; }
