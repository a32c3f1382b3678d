public class Map {
    public int id;

    public Map(int id) {
        this.id = id;
    }
}
