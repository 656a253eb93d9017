/* Stand-in for InterfaceSDK.dll, the board's GPIO access: the board identification input reads
   true when INTERFACESDK_BOARD_GPIO is "1". */
#include <stdlib.h>
#include <string.h>

int BoardIdentificationGpioRead(void)
{
    const char *value = getenv("INTERFACESDK_BOARD_GPIO");
    return value != NULL && strcmp(value, "1") == 0;
}
