namespace Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;

public record IdentidadeAplicativo(string Nome);
