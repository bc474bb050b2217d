// Stand-in for the ERP back end the POS app calls (it can't be had): start it with --urls http://127.0.0.1:5080
ErpApi.ErpApiServer.Build(args).Run();
