/* gdi32: stand-in for the seven Windows GDI calls with which ZedGraph draws its zoom rectangle
 * (ZedGraph.ReversibleFrame). Mono maps gdi32 to libgdiplus, which has none of them, so a drag-zoom
 * on a chart threw EntryPointNotFoundException. Here each call does nothing and reports success:
 * the chart still zooms, only the rectangle is not drawn while dragging.
 * The build compiles it to libgdi32.so beside ZedGraph.dll, where ZedGraph.dll.config points gdi32.
 */
#include <stdint.h>

intptr_t CreatePen(int style, int width, int color) { return 1; }
int DeleteObject(void *obj) { return 1; }
intptr_t GetStockObject(int index) { return 1; }
int Rectangle(void *dc, int left, int top, int right, int bottom) { return 1; }
intptr_t SelectObject(void *dc, void *obj) { return 1; }
int SetBkColor(void *dc, int color) { return 0; }
int SetROP2(void *dc, int drawMode) { return 1; }
