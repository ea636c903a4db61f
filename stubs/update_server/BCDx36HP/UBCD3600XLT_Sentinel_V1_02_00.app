Stand-in PC program package of the update server stand-in (stubs/update_server), version 1.02.00, the version the program itself has; not a real package.
