// Members of the device's types that the core's platform code needs before the device stand-in has them (plain parts; the device helper moves or replaces them).

